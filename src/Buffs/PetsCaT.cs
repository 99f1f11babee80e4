/*
 * Adds one level-scaled amount, Param1 + Param2 × (level − 1), to both the owner's crit ratio and
 * its tenacity ratio, and subtracts both on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsCaT : DefaultBuff, IBuffWrapper
    {
        double Param;
        public PetsCaT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 100, Param2 20 and level 6 give 200 for each ratio.
            this.Param = Param1 + Param2 * (Lv - 1);
            owner.Nature.EFF_CRIT_RATIO += (int)this.Param;
            owner.Nature.EFF_TENACITY_RATIO += (int)this.Param;
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_RATIO -= (int)this.Param;
            owner.Nature.EFF_TENACITY_RATIO -= (int)this.Param;
        }
    }
}
