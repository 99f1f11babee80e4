/*
 * A damage-over-time buff. onFirst fixes a per-stack damage from the level's ParamList share of
 * buff.Damage. Each onUpdate before durationTime sends a damage event against the owner, scaled by
 * the current stack count, and the buff is removed once time runs out.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCBbyC : DefaultBuff, IBuffWrapper
    {
        private int Damage = 0;
        public MCBbyC(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // ParamList is in units of 1/10000: an entry of 2000 with buff.Damage 350 gives 70.
            // Results below 1 are raised to 1, so each tick always deals damage.
            Damage = (int)((list[i] / 10000d) * buff.Damage);
            if (Damage < 1) Damage = 1;
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime = keepTime + deltaTime;
                // Sent on every update call, with the caster as source and the owner as target.
                // Damage times StackCount is recomputed each call, so stack changes take effect at
                // once.
                owner.CreatPKS(1234, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, Damage * buff.StackCount, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
