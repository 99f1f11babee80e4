/*
 * Blocks the owner's attacks for DurationTime from onFirst, with no alive check. The buff removes
 * itself once keepTime reaches durationTime, the same timing as DefaultBuff.onUpdate.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class JiFei2:DefaultBuff,IBuffWrapper
    {
        public JiFei2(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            owner.SetNotAttack(buff.DurationTime);
        }

        public  void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }

    }
}
