/*
 * Computes one hit from the shared battle calculation using only the last skill level: weighted
 * normal and pure attack plus a level-scaled bonus, reduced by the target's percentage and flat
 * values, then settled as critical or normal damage.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills
{
    public class SaoSheDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> dmgResult = SaoShe_Damage_Value(attacker, target, skill, levelLast);

            return dmgResult;
        }

        public Dictionary<string, object> SaoShe_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> outDmgResult = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            int atkCAL_DAMAGE = (int)outDmgResult["atkCAL_DAMAGE"];
            int pureCAL_DAMAGE = (int)outDmgResult["pureCAL_DAMAGE"];

            double atkParam = skill.AtkParam;
            double purAtkParam = skill.PureAtkParam;
            double mySkillParam = skill.DamageParam;

            // The bonus is scaled down by 1000; e.g. level 1 and DamageParam 1000 give 0.31764 ×
            // 50.3 + 300 ≈ 315.98.
            double skillBonus = (mySkillParam * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300)) / 1000.0;

            // The pure attack term adds pureCAL_DAMAGE weighted by PureAtkParam to the normal
            // attack term.
            double normalPower = atkCAL_DAMAGE * atkParam + pureCAL_DAMAGE * purAtkParam + skillBonus;

            // EFF_DDAMAGE_RATIO is in ten-thousandths, so 2500 keeps 75%; the flat
            // EFF_DDAMAGE_VALUE is subtracted afterwards.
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
                // REG_CRIT_MULTIPLE is per-mille: 2000 doubles the floored power.
                outDmgResult["damage"] = (int)Math.Floor(normalPower * attacker.Nature.REG_CRIT_MULTIPLE / 1000.0);
            }
            else
            {
                outDmgResult["damage"] = (int)normalPower;
            }
            return outDmgResult;
        }

    }
}
