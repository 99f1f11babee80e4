/*
 * Locks a living owner and deals Damage on every update, then fires a follow-up skill when the
 * buff ends. onFirst and ResetKeepTime block attack, skill, move and item use for the full
 * DurationTime. onUpdate reports a Damage event from caster to owner on each update until keepTime
 * reaches durationTime, then removes the buff.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DongShangBaoZha:DefaultBuff,IBuffWrapper
    {
        public DongShangBaoZha(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }


        public void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_待机, true);
                owner.SetNotAttack(this.buff.DurationTime);
                owner.SetNotSkill(this.buff.DurationTime);
                owner.SetNotMove(this.buff.DurationTime);
                owner.SetNotUseItem(this.buff.DurationTime);
            }
        }

        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotAttack(this.buff.DurationTime);
            owner.SetNotSkill(this.buff.DurationTime);
            owner.SetNotMove(this.buff.DurationTime);
            owner.SetNotUseItem(this.buff.DurationTime);
        }

        public void onUpdate(float deltaTime)
        {
            
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, (int)(buff.Damage), buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }

        }

        public void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }

            // Overwrites BuffCastSkillNum with 3934 and the input position with buff.Target's
            // position. The cast happens whether or not the owner is alive, and its target id is
            // the owner's current Attacker_Id.
            buff.BuffCastSkillNum = 3934;
            buff.BuffCastSkillInput = buff.Target.Position;
            this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);

        }

    }
}
