/*
 * Lowers the owner's flat attack by a tenth of its base attack while active. PRO_ATK 257 gives 25,
 * which is given back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SJuFeng : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public SJuFeng(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        public void onFirst()
        {
            this.ATK = owner.Nature.PRO_ATK * 0.1;
            owner.Nature.EFF_ATK_VALUE -= (int)this.ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE += (int)this.ATK;
        }
    }
}
