/*
 * Adds a level-scaled amount, Param1 + Param2 × (level − 1), to the owner's max HP ratio, and
 * subtracts the stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsHP : DefaultBuff, IBuffWrapper
    {
        double HP;
        public PetsHP(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 150, Param2 25 and level 5 give 250; level 1 gives Param1 alone.
            this.HP = Param1 + Param2 * (Lv - 1);
            owner.Nature.EFF_MAX_HP_RATIO += (int)this.HP;
        }
        public void onRemove()
        {
            owner.Nature.EFF_MAX_HP_RATIO -= (int)this.HP;
        }
    }
}
