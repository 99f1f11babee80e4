/*
 * Computes one hit from the shared battle calculation: averages the two skill levels, adds a
 * level-scaled bonus to the weighted attack, applies the target's percentage and flat reductions,
 * settles critical or normal damage, then knocks the target back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills
{
    public class AnMieTYDcN : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // Integer division rounds down: levels 3 and 4 give 3.
            int level = (levelFirst + levelLast) / 2;
            Dictionary<string, object> dmgResult = AnMieTYDcN_Damage_Value(attacker, target, skill, level);

            return dmgResult;
        }

        public Dictionary<string, object> AnMieTYDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> outDmgResult = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)outDmgResult["atkCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double mySkillParam = skill.DamageParam;

            // The bonus grows with level to the power 4.55; e.g. level 1 and DamageParam 100 give
            // 100 × (0.03 × 200.001 + 2) ≈ 800.0.
            double skillBonus = mySkillParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2.0);
            // Floors the bonus at level plus DamageParam, which wins when the formula is small,
            // e.g. DamageParam 0 at level 10 gives 10.
            skillBonus = Math.Max(skillBonus, level + mySkillParam);

            double normalPower = atkCAL_DAMAGE * atkParam + skillBonus;

            // EFF_DDAMAGE_RATIO is in ten-thousandths, so 2000 keeps 80%; the flat
            // EFF_DDAMAGE_VALUE is then subtracted.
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
            float force = 0.15f;//击飞
            // Knockback of force 0.15 is applied on every call, whatever the damage came to.
            target.KnockFlyTime = 0.05f;
            attacker.KnockFly(target, force);
            return outDmgResult;
        }

    }
}
