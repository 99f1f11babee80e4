/*
 * Adds the buff's Damage, truncated to int, to the owner's EFF_DEF_VALUE in onFirst. onRemove
 * subtracts the stored amount, so a later change to Damage cannot unbalance the pair.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DEF:DefaultBuff,IBuffWrapper
    {
        double phyDDEF;
        double mgcDDEF;
        public DEF(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            this.phyDDEF = this.buff.Damage;
            this.mgcDDEF = this.buff.Damage;
            this.owner.Nature.EFF_DEF_VALUE += ((int)phyDDEF);

        }

        public void onRemove()
        {
            this.owner.Nature.EFF_DEF_VALUE -= ((int)phyDDEF);
        }



    }
}
