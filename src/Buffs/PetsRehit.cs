/*
 * Raises the owner's PRO_REBOUND_LEVEL by Param1 + Param2 × (level − 1) and lowers it by the
 * stored amount on removal; this changes a PRO field, not an EFF one.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PetsRehit : DefaultBuff, IBuffWrapper
    {
        double Rehit;
        public PetsRehit(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            int Param1 = this.buff.Param1;
            int Param2 = this.buff.Param2;
            int Lv = this.buff.LevelLast;
            // Param1 5, Param2 2 and level 4 give 11.
            this.Rehit = Param1 + Param2 * (Lv - 1);
            owner.Nature.PRO_REBOUND_LEVEL += (int)this.Rehit;
        }
        public void onRemove()
        {
            owner.Nature.PRO_REBOUND_LEVEL -= (int)this.Rehit;
        }
    }
}
