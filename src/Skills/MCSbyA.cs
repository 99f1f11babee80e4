/*
 * Builds damage from the atkCAL_DAMAGE and pureCAL_DAMAGE entries of the SCP_BATTLE_DAMAGE result,
 * each weighted 1 with no flat addition, multiplies by a level table and applies the target's
 * damage reduction; the floored integer, at least 1, replaces "damage".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCSbyA : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Dictionary<string, object> Data = MCSbyA_Value(attacker, target, levelLast);
            return Data;
        }

        public Dictionary<string, object> MCSbyA_Value(IFieldObject attacker, IFieldObject target, int levelLast)
        {
            Dictionary<string, object> Data = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // These unboxing casts need both entries to be boxed ints; any other boxed type throws
            // InvalidCastException.
            int ATKCAL_DAMAGE = (int)Data["atkCAL_DAMAGE"];
            int PURECAL_DAMAGE = (int)Data["pureCAL_DAMAGE"];
            double atkrate = 1;//普攻系数
            double purerate = 1;//被动系数
            double absrate = 0;//绝对值
            double[] baserate = { 1, 2, 3, 5, 7, 9, 11, 13, 16, 20 };
            int level = levelLast - 1;
            // Level 4 with 120 and 30: (120 + 30 + 0) * 5 = 750.
            double result = (ATKCAL_DAMAGE * atkrate + PURECAL_DAMAGE * purerate + absrate) * baserate[level];
            result = result * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            result = Math.Floor(result);
            result = Math.Max(result, 1);
            Data["damage"] = (int)result;
            return Data;
        }

    }
}
