/*
 * Raises owner.Owner's max HP by a level-scaled share of this owner's base max HP, and subtracts
 * that stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class OwnerHP : DefaultBuff, IBuffWrapper
    {
        double HP;
        public OwnerHP(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // PRO_MAX_HP 2000, Param1 1000, Param2 0 and any level give a rate of 1000 per 10000,
            // so 200.
            this.HP = owner.Nature.PRO_MAX_HP * (Param1 + Param2 * (Lv - 1)) / 10000;
            this.owner.Owner.Nature.EFF_MAX_HP_VALUE += (int)this.HP;
        }
        public void onRemove()
        {
            owner.Owner.Nature.EFF_MAX_HP_VALUE -= (int)this.HP;
        }
    }
}
