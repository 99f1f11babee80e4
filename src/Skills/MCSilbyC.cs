/*
 * Damage puts a "ChenMo" buff on the target and returns a zero-damage result with no block, dodge
 * or critical; MakeBuff sets DurationTime to 2.0 on the buff it is handed.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCSilbyC : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("ChenMo", attacker, target, skill, levelFirst, levelLast, ratio);
            Dictionary<string, object> results = new Dictionary<string, object> { { "is_block", false }, { "is_dodge", false }, { "is_critical", false }, { "damage", 0 } };
            return results;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 2.0f;
        }
    }
}
