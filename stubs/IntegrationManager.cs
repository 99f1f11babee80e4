// Stand-in for the game server's battle calculation, which the skills call for their base damage.
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib
{
    public static class IntegrationManager
    {
        /// <summary>
        /// Base damage of attacker on target. With dodgeRoll and critRoll the dodge (hit against dodge)
        /// and the crit (crit against tenacity) are rolled; without them they stay false.
        /// </summary>
        public static Dictionary<string, object> SCP_BATTLE_DAMAGE(IFieldObject attacker, IFieldObject target, bool dodgeRoll, bool critRoll)
        {
            Nature a = attacker.Nature;
            Nature t = target.Nature;
            double atk = a.PRO_ATK * (1 + a.EFF_ATK_RATIO) + a.EFF_ATK_VALUE;
            double def = t.PRO_DEF * (1 + t.EFF_DEF_RATIO) + t.EFF_DEF_VALUE;
            bool isDodge = dodgeRoll && Roll(a.PRO_HIT * (1 + a.EFF_HIT_RATIO) + a.EFF_HIT_VALUE, t.PRO_DODGE * (1 + t.EFF_DODGE_RATIO) + t.EFF_DODGE_VALUE);
            bool isCritical = critRoll && Roll(t.PRO_TENACITY * (1 + t.EFF_TENACITY_RATIO) + t.EFF_TENACITY_VALUE, a.PRO_CRIT * (1 + a.EFF_CRIT_RATIO) + a.EFF_CRIT_VALUE);
            int atkDamage = (int)Math.Max(1, atk - def);
            return new Dictionary<string, object>
            {
                { "atkCAL_DAMAGE", atkDamage },
                { "pureCAL_DAMAGE", (int)atk },
                { "is_dodge", isDodge },
                { "is_critical", isCritical },
                { "is_block", false },
                { "damage", isDodge ? 0 : atkDamage }
            };
        }

        /// <summary>
        /// True with the chance chance / (against + chance); never when chance is 0.
        /// </summary>
        private static bool Roll(double against, double chance)
        {
            return chance > 0 && RAND.Range(1, 10000) <= 10000 * chance / (against + chance);
        }
    }
}
