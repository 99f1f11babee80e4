/*
 * Adds buff.Damage, truncated to int, to the owner's flat defence, and subtracts the same stored
 * amount on removal so the two calls cancel.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SFangYuZH : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public SFangYuZH(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            this.DEF = this.buff.Damage;
            owner.Nature.EFF_DEF_VALUE += (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int)this.DEF;
        }
    }
}
