/*
 * Raises EFF_CRIT_VALUE by 30% of PRO_CRIT, rounded down and stored. PRO_CRIT 25 adds 7, and
 * onRemove subtracts the same 7.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SaoSheLianShe:DefaultBuff,IBuffWrapper
    {

        int tempCRIT;
        public SaoSheLianShe(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        { 
        }

        public void onFirst()
        {
            this.tempCRIT = (int)Math.Floor(this.owner.Nature.PRO_CRIT * 0.3);
            this.owner.Nature.EFF_CRIT_VALUE += this.tempCRIT;
        }

        public void onRemove()
        {
            this.owner.Nature.EFF_CRIT_VALUE -= this.tempCRIT;
        }

    }
}
