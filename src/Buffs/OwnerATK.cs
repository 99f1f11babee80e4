/*
 * Gives owner.Owner extra attack equal to a level-scaled share of this owner's base attack, and
 * takes the same stored amount back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerATK : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public OwnerATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // The rate is in parts per 10000: PRO_ATK 500, Param1 1000, Param2 100 and level 3
            // give a rate of 1200, so 60.
            this.ATK = owner.Nature.PRO_ATK * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.owner.Owner.Nature.EFF_ATK_VALUE += (int)this.ATK;
        }
        public void onRemove()
        {
            owner.Owner.Nature.EFF_ATK_VALUE -= (int)this.ATK;
        }
    }
}
