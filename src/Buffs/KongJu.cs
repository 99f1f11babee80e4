/*
 * Locks a living owner, deals Damage on each update, and on removal makes the owner target whoever
 * cast the buff. onFirst stops the owner, broadcasts the stop, and blocks attack, skill, move and
 * item use for DurationTime. onUpdate reports a Damage event from caster to owner on each update
 * until keepTime reaches durationTime, then removes the buff.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class KongJu:DefaultBuff,IBuffWrapper
    {
        public KongJu(IBuff buff,IFieldObject owner):base(buff,owner)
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

        /// <summary>
        /// On refresh all four locks are renewed too.
        /// </summary>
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
                // Damage lands once per update call, so its rate follows the update rate, not
                // tick.
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, ((int)(buff.Damage)), buff.Id);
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
                // A caster of type TYPE.宠物 passes the targeting to its Owner.
                if (buff.Caster.type == TYPE.宠物)
                {
                    owner.SetEnemy(buff.Caster.Owner.type, buff.Caster.Owner.Instance_id);
                }
                else
                {
                    owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
                }
            }
        }
    }
}
