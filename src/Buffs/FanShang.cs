/*
 * Answers damage to the owner with a fixed counter. onApply routes "onHit_After" and
 * "onSkill_After" to handlers that check HIT_DAMAGE or SKILL_DAMAGE. When that value is above
 * zero, they report a damage event of the buff's Damage from the owner to its current attacker.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class FanShang:DefaultBuff,IBuffWrapper
    {
        
        public FanShang(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onApply(string name)
        {
            switch(name)
            {
                case "onSkill_After":
                    this.onSkillAfter();
                    break;
                case "onHit_After":
                this.onHitAfter();
                    break;
            }
        }

        public  void onHitAfter()
        {
            // The amount is the buff's Damage whatever the size of the hit. A hit of zero or less
            // sends nothing.
            if(owner.GetInt("HIT_DAMAGE")>0)
                 owner.CreatPKS(buff.Skill.Id, this.owner.type, this.owner.Instance_id, this.owner.AttackerType, this.owner.Attacker_Id, (int)(buff.Damage), buff.Id);

        }

        public  void onSkillAfter()
        {
            if (owner.GetInt("SKILL_DAMAGE") > 0)
                owner.CreatPKS(buff.Skill.Id, this.owner.type, this.owner.Instance_id, this.owner.AttackerType, this.owner.Attacker_Id, (int)(buff.Damage), buff.Id);

        }
    }
}
