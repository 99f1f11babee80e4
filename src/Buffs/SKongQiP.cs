/*
 * Lowers the owner's flat attack by a tenth of its base attack while active. PRO_ATK 348 gives 34,
 * which is given back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SKongQiP : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public SKongQiP(IBuff buff, IFieldObject owner) : base(buff, owner)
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
