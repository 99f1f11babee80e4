/*
 * Makes the caster cast a skill whenever the owner is hit or takes a skill. onApply routes
 * "onHit_After" and "onSkill_After" to handlers that store BuffCastSkillNum, BuffCastSkillInput
 * and the owner's current Attacker_Id in buff.Memory, then call the caster's BuffCastSkill.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DongShangAttacker:DefaultBuff,IBuffWrapper
    {
        public DongShangAttacker(IBuff buff,IFieldObject owner):base(buff,owner)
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
            this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);
        }

        public  void onSkillAfter()
        {
            this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, owner.Attacker_Id);
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
