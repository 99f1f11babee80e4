/*
 * Combines a defence bonus with a full lock. onFirst adds 20% of PRO_DEF twice to EFF_DEF_VALUE.
 * On a living owner, it also switches to CharacterState.核心状态_待机 and blocks attack, skill, move and
 * item use for DurationTime. When keepTime reaches durationTime, onUpdate reports one Damage event
 * from caster to owner and removes the buff. onRemove subtracts the stored bonus and makes a
 * living owner target the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DongJie:DefaultBuff,IBuffWrapper
    {
        double phyDDEF;
        double mgcDDEF;
        public DongJie(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            // The bonus is added whether or not the owner is alive, which matches onRemove's
            // unconditional subtraction.
            this.phyDDEF = this.owner.Nature.PRO_DEF * 0.2;
            this.mgcDDEF = this.owner.Nature.PRO_DEF * 0.2;
            this.owner.Nature.EFF_DEF_VALUE += (int)phyDDEF;
            this.owner.Nature.EFF_DEF_VALUE += (int)mgcDDEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_待机 ,true);
                owner.SetNotAttack(this.buff.DurationTime);
                owner.SetNotSkill(this.buff.DurationTime);
                owner.SetNotMove(this.buff.DurationTime);
                owner.SetNotUseItem(this.buff.DurationTime);
            }
        }

        public void onUpdate(float deltaTime)
        {

            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
            }
            else
            {
                 owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, (int)(buff.Damage), buff.Id);
                 owner.BuffRemove(buff);
            }

        }


        public void onRemove()
        {
            this.owner.Nature.EFF_DEF_VALUE -= (int)phyDDEF;
            this.owner.Nature.EFF_DEF_VALUE -= (int)mgcDDEF;

            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }

    }
}
