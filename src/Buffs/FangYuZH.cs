/*
 * Adds buff.Damage, truncated to int, to the owner's flat defence on first apply and subtracts the
 * same stored amount on removal, so the pair stays balanced.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class FangYuZH : DefaultBuff, IBuffWrapper
    {
        double DEF;
        public FangYuZH(IBuff buff, IFieldObject owner) : base(buff, owner)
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
