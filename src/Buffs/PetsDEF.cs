/*
 * Adds a level-scaled amount, Param1 + Param2 × (level − 1), to the owner's defence ratio, and
 * subtracts the stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsDEF : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public PetsDEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 300, Param2 30 and level 2 give 330; the result does not depend on any base
            // stat.
            this.DEF = Param1 + Param2 * (Lv - 1);
            owner.Nature.EFF_DEF_RATIO += (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)this.DEF;
        }
    }
}
