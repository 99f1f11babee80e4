/*
 * Casting puts an "MCAbyC" buff on the caster itself with the skill's levels and ratio; MakeBuff
 * sets DurationTime to 2.0 on the buff it is handed.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCAbyC : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("MCAbyC", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 2.0f;
        }
    }
}
