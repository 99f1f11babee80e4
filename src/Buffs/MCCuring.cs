/*
 * A periodic heal. onFirst caches the ParamList and the level index. Every third onUpdate call
 * heals the owner by a share of max HP, adjusted by the curing ratio and curing value of
 * buff.Owner, and reports the heal as an event.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCuring : DefaultBuff, IBuffWrapper
    {
        private double Cure = 0;

        private int level;
        private List<float> list = new List<float>();
        public MCCuring(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            list = buff.ParamList;
            level = buff.LevelLast - 1;
        }
        public void onUpdate(float deltaTime)
        {
            // Counts update calls, not elapsed time; deltaTime is not used.
            elaspedTime++;
            if (elaspedTime >= 3)
            {
                int MaxHp = owner.Nature.PRO_MAX_HP;
                // An owner at full HP is skipped, but the counter still resets, so the next heal
                // waits another three calls.
                if (owner.Nature.CAL_HP < MaxHp)
                {
                    // With max HP 10000 and an entry of 300, the base heal is 300. With curing
                    // ratio r and value v it becomes 300 * (1 + r) + v, and never less than 1.
                    Cure = ((list[level]) / 10000d) * MaxHp;
                    Cure = (Cure * (1 + buff.Owner.Nature.EFF_CURING_RATIO) + buff.Owner.Nature.EFF_CURING_VALUE);
                    if (Cure < 1) Cure = 1;
                    owner.AddHP((int)Cure);
                    owner.CreatPKSAddHp(1000, owner.Instance_id, owner.Instance_id, (int)Cure, buff.Id);
                }
                elaspedTime = 0;
            }
        }
    }
}
