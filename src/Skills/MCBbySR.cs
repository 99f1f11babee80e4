/*
 * Damage puts an "MCBbySR" buff on the target and returns a zero-damage result, so the hit itself
 * deals nothing. MakeBuff sets the buff's duration to 5.0 and its Damage from MCBbySR_Value, which
 * starts from the caster's effective attack and applies the owner's damage-taken and
 * damage-reduction modifiers; the returned dictionary also carries whatever else SCP_BATTLE_DAMAGE
 * put in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCBbySR : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("MCBbySR", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object> { { "is_block", false }, { "is_dodge", false }, { "is_critical", false }, { "damage", 0 } };
            return results;
        }

        public Dictionary<string, object> MCBbySR_Value(IFieldObject attacker, IFieldObject target)
        {
            Dictionary<string, object> Data = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, false);
            // Both arguments of Math.Max are the same expression, so atkdamage is
            // PRO_ATK*(1+EFF_ATK_RATIO)+EFF_ATK_VALUE.
            double atkdamage = Math.Max((attacker.Nature.PRO_ATK) * (1 + attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE, ((attacker.Nature.PRO_ATK) * (1 + attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE));//攻击伤害数据
            // Scaled by the target's damage-taken modifiers. For example, 100 with ratio 2000 and
            // value 10 gives 130.
            atkdamage = (atkdamage) * (1 + target.Nature.EFF_DAMAGEOT_RATIO / 10000d) + target.Nature.EFF_DAMAGEOT_VALUE;//受到伤害 被治疗波动
            // The reduction ratio is per ten thousand: 130 with ratio 1000 and value 3 gives 114.
            atkdamage = atkdamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;//最终产生伤害
            Data["damage"] = (int)atkdamage;
            return Data;
        }

        public void MakeBuff(IBuff buff)
        {
            Dictionary<string, object> Data = MCBbySR_Value(buff.Caster, buff.Owner);
            buff.DurationTime = 5.0f;
            buff.Damage = (int)Data["damage"];
        }
    }
}
