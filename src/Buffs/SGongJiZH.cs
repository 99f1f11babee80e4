/*
 * Adds buff.Damage, truncated to int, to the owner's flat attack, and subtracts the same stored
 * amount on removal so the two calls cancel.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SGongJiZH : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public SGongJiZH(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            this.ATK = this.buff.Damage;
            owner.Nature.EFF_ATK_VALUE += (int)this.ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE -= (int)this.ATK;
        }
    }
}
