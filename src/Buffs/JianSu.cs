/*
 * On a living owner, onFirst switches to CharacterState.核心状态_待机, blocks movement for DurationTime
 * and broadcasts the stop. ResetKeepTime renews only the movement block, with the full
 * DurationTime.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class JianSu:DefaultBuff,IBuffWrapper
    {
        public JianSu(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public  void onFirst()
        {


            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_待机,true);
                owner.SetNotMove(this.buff.DurationTime);
                owner.BroadCastStop();
            }

        }

        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotMove(this.buff.DurationTime);
        }
    }
}
