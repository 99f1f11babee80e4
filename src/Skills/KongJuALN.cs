/*
 * Puts a KongJu buff on the target, then computes the hit from the shared battle calculation using
 * only the last skill level, with the same level-scaled bonus, reductions and critical handling as
 * the averaged-level skills but no knockback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills
{
    public class KongJuALN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before damage is computed, with the attacker as caster and the
            // target as its target.
            target.AddBuff("KongJu", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> dmgResult = KongJuALN_Damage_Value(attacker, target, skill, levelLast);
            return dmgResult;
        }

        public Dictionary<string, object> KongJuALN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> outDmgResult = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)outDmgResult["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double mySkillParam = skill.DamageParam;

            // The bonus grows with level to the power 4.55; e.g. level 1 and DamageParam 100 give
            // 100 × (0.03 × 200.001 + 2) ≈ 800.0.
            double skillBonus = mySkillParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2.0);
            // Floors the bonus at level plus DamageParam, e.g. DamageParam 0 at level 10 gives 10.
            skillBonus = Math.Max(skillBonus, level + mySkillParam);

            double normalPower = atkCAL_DAMAGE * atkParam + skillBonus;

            // EFF_DDAMAGE_RATIO is in ten-thousandths, so 2000 keeps 80%; the flat value is then
            // subtracted.
            normalPower = normalPower * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0)
                - target.Nature.EFF_DDAMAGE_VALUE;
            normalPower = Math.Floor(normalPower);
            // Overwrites any dodge from the base calculation, so damage follows the critical or
            // normal branch.
            outDmgResult["is_dodge"] = false;

            if ((bool)outDmgResult["is_dodge"])
            {
                outDmgResult["damage"] = 0;
            }
            else if ((bool)outDmgResult["is_critical"])
            {
                // REG_CRIT_MULTIPLE is per-mille: 1500 turns 800 into 1200.
                outDmgResult["damage"] = (int)Math.Floor(normalPower * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
            }
            else
            {
                outDmgResult["damage"] = (int)normalPower;
            }
            return outDmgResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // No key check: every buff built here lasts SkillParam1 of the skill, with split count
            // 9999 and its damage set to 0.
            buff.DurationTime = buff.Skill.SkillParam1;
            buff.Split_Count = 9999;
            buff.Damage = 0;

        }

    }
}
