/*
 * Starts a repeated cast: Special puts a CastSkill buff on the caster with no target, Damage
 * reports no hit, and MakeBuff sets that buff to cast skill 22050 from the caster's input.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills
{
    public class AnMieTYN : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill , levelFirst, levelLast, ratio);
        }

        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The skill itself deals nothing; every flag is false so the hit counts as neither
            // blocked, dodged nor critical.
            Dictionary<string, object> dmgResult = new Dictionary<string, object>();
            dmgResult["is_block"] = false;
            dmgResult["is_dodge"] = false;
            dmgResult["is_critical"] = false;
            dmgResult["damage"] = 0;
            return dmgResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // Only the CastSkill key is configured; any other key keeps the buff's defaults.
            if (buff.Key == "CastSkill")
            {
                buff.Split_Count = 3;
                buff.Split_Tick = 0.4;
                buff.DurationTime = 3;
                buff.BuffCastSkillNum = 22050;
                // The input is read from the caster for this skill when the buff is built; target
                // ID 0 and TargetType -1 store no target object.
                buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
                buff.BuffCastSkillTargetID = 0;
                buff.Memory.TargetType = -1;
            }
        }
    }
}
