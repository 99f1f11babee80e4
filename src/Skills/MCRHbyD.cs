/*
 * Computes skill damage from twice the attacker's effective defense, reduced by the target's
 * damage-reduction ratio per ten thousand and flat value, floored and kept at least 1. It
 * overwrites "damage" in the SCP_BATTLE_DAMAGE result and returns the rest of that dictionary as
 * it came.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCRHbyD : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Data = MCRHbyD_Value(attacker, target, levelLast);
            return Data;
        }

        public Dictionary<string, object> MCRHbyD_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Data = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            double result = attacker.Nature.PRO_DEF * (1 + attacker.Nature.EFF_DEF_RATIO) + attacker.Nature.EFF_DEF_VALUE + (attacker.Nature.PRO_DEF * (1 + attacker.Nature.EFF_DEF_RATIO) + attacker.Nature.EFF_DEF_VALUE);//攻击伤害数据
            // Defense 100 gives 200; with ratio 2500 and value 10 that is 140.
            result = result * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            result = Math.Floor(result);
            // A reduction larger than the raw value still deals 1.
            result = Math.Max(result, 1);
            Data["damage"] = (int)result;
            return Data;
        }
    }
}
