/*
 * Lowers the owner's flat defence by a tenth of its base defence while active. PRO_DEF 199 gives
 * 19, which is given back on removal.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SJianTa : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public SJianTa(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            this.DEF = owner.Nature.PRO_DEF * 0.1;
            owner.Nature.EFF_DEF_VALUE -= (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE += (int)this.DEF;
        }
    }
}
