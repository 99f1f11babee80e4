/*
 * Base for the skill scripts: its damage hook reports a zero-damage result with no block, dodge or
 * critical, and its buff, derive and other cast hooks do nothing. Before, Hit and After frame a
 * hit: Before fires the pre-skill buff events, Hit stores the damage on the target under
 * SKILL_DAMAGE, and After copies that value to the attacker's ATK_DAMAGE before firing the
 * after-skill events, so After depends on Hit having run.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class DefaultSkill
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> results = new Dictionary<string, object> { { "is_block", false }, { "is_dodge", false }, { "is_critical", false }, { "damage", 0 } };
            return results;
        }

        public void MakeBuff(IBuff buff)
        {

        }

        public void CreateDerive(IDerive derive)
        {

        }

        public void StillRun(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {

        }

        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {

        }

        public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
        }

        public void Hit(IFieldObject attacker, IFieldObject target, int damage, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // A dead attacker, by state or by HP at or below 0, deals nothing, and SKILL_DAMAGE
            // keeps its earlier value for After to read.
            if (attacker.State == CharacterState.DIE || attacker.Nature.CAL_HP <= 0) return;
            target.SetInt("SKILL_DAMAGE", damage);
            target.OnHit(attacker, damage, 1);
        }

        public void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            int SKILL_DAMAGE = target.GetInt("SKILL_DAMAGE");
            attacker.Set("ATK_DAMAGE", SKILL_DAMAGE);
            attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
        }
    }
}
