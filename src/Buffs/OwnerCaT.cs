/*
 * Passes a level-scaled share of the owner's base crit and tenacity to owner.Owner, using one rate
 * for both, and subtracts those stored amounts on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerCaT : DefaultBuff, IBuffWrapper
    {
        double Crit;
        double Tenacity;
        public OwnerCaT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // The rate is Param1 + Param2 × (level − 1), in parts per 10000. At level 1 it is just
            // Param1, so 2000 of PRO_CRIT 300 gives 60.
            this.Crit = owner.Nature.PRO_CRIT * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.Tenacity = owner.Nature.PRO_TENACITY * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.owner.Owner.Nature.EFF_CRIT_VALUE += (int)this.Crit;
            this.owner.Owner.Nature.EFF_TENACITY_VALUE += (int)this.Tenacity;
        }
        public void onRemove()
        {
            owner.Owner.Nature.EFF_CRIT_VALUE -= (int)this.Crit;
            owner.Owner.Nature.EFF_TENACITY_VALUE -= (int)this.Tenacity;
        }
    }
}
