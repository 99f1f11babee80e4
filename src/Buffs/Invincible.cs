/*
 * onFirst calls Dissipate with Damage rounded up, so 2.1 becomes 3, together with Switches1. It
 * then makes the owner invincible for DurationTime, and ResetKeepTime renews that duration.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class Invincible:DefaultBuff,IBuffWrapper
    {
        public Invincible(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            owner.Dissipate((int)(Math.Ceiling(buff.Damage)), buff.Switches1);
            owner.SetInvincible(buff.DurationTime);
        }


        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetInvincible(this.buff.DurationTime);
        }
    }
}
