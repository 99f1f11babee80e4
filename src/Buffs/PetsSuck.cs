/*
 * Raises the owner's PRO_ABSORB_LEVEL by Param1 + Param2 × (level − 1) and lowers it by the same
 * stored amount on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsSuck : DefaultBuff, IBuffWrapper
    {
        double Suck;
        public PetsSuck(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 10, Param2 3 and level 5 give 22.
            this.Suck = Param1 + Param2 * (Lv - 1);
            owner.Nature.PRO_ABSORB_LEVEL += (int)this.Suck;
        }
        public void onRemove()
        {
            owner.Nature.PRO_ABSORB_LEVEL -= (int)this.Suck;
        }
    }
}
