/*
 * Adds buff.Damage, truncated to int, to the owner's flat attack on first apply. The double is
 * kept so that onRemove subtracts the same integer.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class GongJiZH : DefaultBuff, IBuffWrapper
    {
        double ATK;
        public GongJiZH(IBuff buff, IFieldObject owner) : base(buff, owner)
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
