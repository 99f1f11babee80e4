/*
 * Lowers the owner's attack by a share of its base attack while the buff lasts, and gives the same
 * whole amount back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ChaoFengDATK : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public ChaoFengDATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        public void onFirst()
        {
            // Damage is in parts per 10000, so PRO_ATK 800 with Damage 1500 gives 120.
            this.ATK = owner.Nature.PRO_ATK * this.buff.Damage / 10000;
            owner.Nature.EFF_ATK_VALUE -= (int)this.ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int)this.ATK;
        }
    }
}
