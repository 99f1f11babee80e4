/*
 * Adds one level-scaled amount, Param1 + Param2 × (level − 1), to both the owner's hit ratio and
 * its dodge ratio, and subtracts both on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsHaD : DefaultBuff, IBuffWrapper
    {
        double Param;
        public PetsHaD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 80, Param2 10 and level 3 give 100 for each ratio.
            this.Param = Param1 + Param2 * (Lv - 1);
            owner.Nature.EFF_HIT_RATIO += (int)this.Param;
            owner.Nature.EFF_DODGE_RATIO += (int)this.Param;
        }
        public void onRemove()
        {
            owner.Nature.EFF_HIT_RATIO -= (int)this.Param;
            owner.Nature.EFF_DODGE_RATIO -= (int)this.Param;
        }
    }
}
