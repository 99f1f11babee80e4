/*
 * Calls SetImmuneControl on a living owner for DurationTime in onFirst. ResetKeepTime restarts the
 * clock and renews it with the full DurationTime, without an alive check.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ImmuneControl:DefaultBuff,IBuffWrapper
    {
        public ImmuneControl(IBuff buff,IFieldObject owner):base(buff,owner)
        {

        }

        public void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetImmuneControl(this.buff.DurationTime);
            }
        }

        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetImmuneControl(this.buff.DurationTime);
        }
    }
}
