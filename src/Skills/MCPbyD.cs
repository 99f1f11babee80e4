/*
 * Damage puts an "MCPbyD" buff on the target and returns a zero-damage result, so the hit itself
 * deals nothing. MakeBuff sets the buff's duration to 5.0 and its Damage from MCPbyD_Value, which
 * takes twice the caster's effective dodge and applies the owner's damage-taken and
 * damage-reduction modifiers, writing the integer into the SCP_BATTLE_DAMAGE result.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCPbyD : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("MCPbyD", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object> { { "is_block", false }, { "is_dodge", false }, { "is_critical", false }, { "damage", 0 } };
            return results;
        }

        public Dictionary<string, object> MCPbyD_Value(IFieldObject attacker, IFieldObject target)
        {
            Dictionary<string, object> Data = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // The effective dodge expression is summed twice, so dodge 100 starts as 200.
            double atkdamage = (attacker.Nature.PRO_DODGE * (1 + attacker.Nature.EFF_DODGE_RATIO) + attacker.Nature.EFF_DODGE_VALUE + (attacker.Nature.PRO_DODGE * (1 + attacker.Nature.EFF_DODGE_RATIO) + attacker.Nature.EFF_DODGE_VALUE));//攻击伤害数据
            // For example, 200 with damage-taken ratio 5000 and value 0 gives 300.
            atkdamage = (atkdamage) * (1 + target.Nature.EFF_DAMAGEOT_RATIO / 10000d) + target.Nature.EFF_DAMAGEOT_VALUE;//受到伤害 被治疗波动
            // The example continued: 300 with reduction ratio 1000 and value 0 gives 270.
            atkdamage = atkdamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;//最终产生伤害
            Data["damage"] = (int)atkdamage;
            return Data;
        }

        public void MakeBuff(IBuff buff)
        {
            Dictionary<string, object> Data = MCPbyD_Value(buff.Caster, buff.Owner);
            buff.DurationTime = 5.0f;
            buff.Damage = (int)Data["damage"];
        }
    }
}
