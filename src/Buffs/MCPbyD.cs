/*
 * Damage-over-time buff: it fixes per-hit damage from the buff's damage and level parameter, then,
 * within the duration, sends that times the stack count from the caster to the owner under the
 * buff's own skill id.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCPbyD : DefaultBuff, IBuffWrapper
    {
        private int Damage;
        public MCPbyD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            var floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // param 2500 and Damage 10 give 2.5, truncated to 2; anything under 1 becomes 1.
            Damage = (int)(floatParams[x] / 10000d * buff.Damage);
            if (Damage < 1)
            {
                Damage = 1;
            }
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                this.keepTime += deltaTime;
                // This runs on every update, so damage scales with how often onUpdate is called.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
