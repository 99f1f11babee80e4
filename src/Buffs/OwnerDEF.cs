/*
 * Gives owner.Owner extra flat defence equal to a level-scaled share of this owner's base defence,
 * and subtracts that stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerDEF : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public OwnerDEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // PRO_DEF 400, Param1 500, Param2 250 and level 3 give a rate of 1000 per 10000, so
            // 40.
            this.DEF = owner.Nature.PRO_DEF * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.owner.Owner.Nature.EFF_DEF_VALUE += (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Owner.Nature.EFF_DEF_VALUE -= (int)this.DEF;
        }
    }
}
