/*
 * Adds a tenth of the owner's base defence to its flat defence while active. PRO_DEF 257 gives
 * 25.7, truncated to 25, which is taken back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SHuiFuTX : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public SHuiFuTX(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            this.DEF = owner.Nature.PRO_DEF * 0.1;
            owner.Nature.EFF_DEF_VALUE += (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int)this.DEF;
        }
    }
}
