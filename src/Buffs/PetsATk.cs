/*
 * Adds a level-scaled amount, Param1 + Param2 × (level − 1), to the owner's attack ratio, and
 * subtracts the stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsATk : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public PetsATk(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 200, Param2 50 and level 4 give 350; level 1 gives Param1 alone.
            this.ATK = Param1 + Param2 * (Lv - 1);
            owner.Nature.EFF_ATK_RATIO += (int)this.ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO -= (int)this.ATK;
        }
    }
}
