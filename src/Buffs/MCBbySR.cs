/*
 * Damage-over-time buff: the per-hit damage is fixed once from the buff's damage and level
 * parameter. Every update within the duration then sends it, times the stack count, from the
 * caster to the owner.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCBbySR : DefaultBuff, IBuffWrapper
    {
        private int Damage;
        public MCBbySR(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            var floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // param 1000 and Damage 55 give 5.5, cut to 5. A result below 1 becomes 1.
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
                // This fires on every update, not once per tick, so total damage depends on how
                // often the update runs.
                owner.CreatPKS(1234, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
