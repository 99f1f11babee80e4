/*
 * Passes a level-scaled share of the owner's base hit and dodge to owner.Owner, using one rate for
 * both, and subtracts the stored amounts on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerHaD : DefaultBuff, IBuffWrapper
    {
        double Hit;
        double Dodge;
        public OwnerHaD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // The rate is Param1 + Param2 × (level − 1), per 10000. PRO_HIT 250 at a rate of 2000
            // gives 50, and dodge is scaled the same way.
            this.Hit = owner.Nature.PRO_HIT * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.Dodge = owner.Nature.PRO_DODGE * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.owner.Owner.Nature.EFF_HIT_VALUE += (int)this.Hit;
            this.owner.Owner.Nature.EFF_DODGE_VALUE += (int)this.Dodge;
        }
        public void onRemove()
        {
            owner.Owner.Nature.EFF_HIT_VALUE -= (int)this.Hit;
            owner.Owner.Nature.EFF_DODGE_VALUE -= (int)this.Dodge;
        }
    }
}
