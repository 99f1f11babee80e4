/*
 * Computes skill damage as the attacker's max HP, reduced by the target's damage-reduction ratio
 * per ten thousand and flat value, floored and kept at least 1, written into "damage" of the
 * SCP_BATTLE_DAMAGE result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCRHbyH : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Data = MCRHbyH_Value(attacker, target, levelLast);
            return Data;
        }

        public Dictionary<string, object> MCRHbyH_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Data = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            double result = attacker.Nature.PRO_MAX_HP;//攻击伤害数据
            // For example, max HP 1000 with a reduction ratio of 3000 and value 0 gives 700.
            result = result * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            // Floor then Max keeps at least 1, so a flat reduction above max HP yields 1 rather
            // than a negative.
            result = Math.Floor(result);
            result = Math.Max(result, 1);
            Data["damage"] = (int)result;
            return Data;
        }
    }
}
