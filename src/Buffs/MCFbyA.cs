/*
 * A damage-over-time buff. onFirst fixes a per-stack damage from the level's ParamList share of
 * buff.Damage. Each onUpdate before durationTime sends a damage event tagged with the buff's skill
 * id, and the buff is removed once time runs out.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCFbyA : DefaultBuff, IBuffWrapper
    {
        private int Damage = 0;
        public MCFbyA(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // ParamList is in units of 1/10000: an entry of 1500 with buff.Damage 400 gives 60.
            // Anything below 1 becomes 1.
            Damage = (int)((list[i] / 10000d) * buff.Damage);
            if (Damage < 1) Damage = 1;
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime = keepTime + deltaTime;
                // Stack count is read on every call, so added stacks raise the damage from the
                // next update on.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
