/*
 * Lowers EFF_HIT_VALUE in onFirst by 20% of PRO_HIT, truncated to int. onRemove adds back the
 * stored value, so a later change to PRO_HIT cannot unbalance it.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class JianMingZhong:DefaultBuff,IBuffWrapper
    {
        double phyHit;
        double mgcHit;
        public JianMingZhong(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            this.phyHit = this.owner.Nature.PRO_HIT * 0.2;
            this.owner.Nature.EFF_HIT_VALUE -= ((int)phyHit);
        }

        public void onRemove()
        {
            this.owner.Nature.EFF_HIT_VALUE += ((int)phyHit);
        }

    }
}
