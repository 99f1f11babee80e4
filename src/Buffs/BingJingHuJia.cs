/*
 * Raises the owner's EFF_DEF_VALUE while the buff lasts and heals the owner on each update while
 * it is below max HP. It also answers hits and skills by reporting a damage event, equal to the
 * damage taken, from the owner to its current attacker. onFirst stores the two bonuses in fields,
 * so onRemove subtracts exactly what was added even if PRO_DEF changes in between. Once keepTime
 * reaches durationTime, onUpdate reports one Damage event from the caster to the owner and removes
 * the buff.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class BingJingHuJia:DefaultBuff,IBuffWrapper
    {

        double phyDDEF;
        double mgcDDEF;
        public BingJingHuJia(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            // Each bonus is 20% of PRO_DEF, truncated when added. PRO_DEF 57 gives 11 twice, so
            // EFF_DEF_VALUE rises by 22.
            this.phyDDEF = this.owner.Nature.PRO_DEF * 0.2;
            this.mgcDDEF = this.owner.Nature.PRO_DEF * 0.2;
            this.owner.Nature.EFF_DEF_VALUE += (int)phyDDEF;
            this.owner.Nature.EFF_DEF_VALUE += (int)mgcDDEF;
        }

        public void onUpdate(float deltaTime)
        {

            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                int MaxHp = owner.Nature.PRO_MAX_HP;
                if (owner.Nature.CAL_HP < MaxHp)
                {
                    // The heal is Damage per update call, not per second, so the total follows the
                    // update rate. It is skipped while CAL_HP is at or above PRO_MAX_HP.
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, (int)buff.Damage, buff.Id);
                }
            }
            else
            {
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, (int)(buff.Damage), buff.Id);
                owner.BuffRemove(buff);

            }

        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE -= (int)phyDDEF;
            owner.Nature.EFF_DEF_VALUE -= (int)mgcDDEF;
        }


        public void onApply(string name)
        {
            switch (name)
            {
                case "onSkill_After":
                    this.onSkillAfter();
                    break;
                case "onHit_After":
                    this.onHitAfter();
                    break;
            }
        }

        public void onHitAfter()
        {
           
            if (owner.GetInt("HIT_DAMAGE")>0)
                owner.CreatPKS(buff.Skill.Id, this.owner.type, this.owner.Instance_id, this.owner.AttackerType, this.owner.Attacker_Id, this.owner.GetInt("HIT_DAMAGE"), buff.Id);
            
        }

        public void onSkillAfter()
        {
           
            if (owner.GetInt("SKILL_DAMAGE")>0)
                owner.CreatPKS(buff.Skill.Id, this.owner.type, this.owner.Instance_id, this.owner.AttackerType, this.owner.Attacker_Id, this.owner.GetInt("SKILL_DAMAGE"), buff.Id);
            

        }
    }
}
