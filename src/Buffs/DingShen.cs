/*
 * Holds a living owner in place. onFirst switches it to CharacterState.核心状态_待机, broadcasts the
 * stop, and blocks attack, skill, move and item use for DurationTime. On removal, a living owner
 * is made to target the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DingShen:DefaultBuff,IBuffWrapper
    {
        public DingShen(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_待机 ,true);
                owner.BroadCastStop();
                owner.SetNotAttack(this.buff.DurationTime);
                owner.SetNotSkill(this.buff.DurationTime);
                owner.SetNotMove(this.buff.DurationTime);
                owner.SetNotUseItem(this.buff.DurationTime);

            }
        }

        public void ResetKeepTime()
        {
            // The four blocks are renewed with the full DurationTime, not the time remaining.
            keepTime = 0;
            owner.SetNotAttack(this.buff.DurationTime);
            owner.SetNotSkill(this.buff.DurationTime);
            owner.SetNotMove(this.buff.DurationTime);
            owner.SetNotUseItem(this.buff.DurationTime);
        }

        public void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
