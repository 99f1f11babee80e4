/*
 * Damage puts a CastSkill buff on the attacker aimed at the hit target and reports no hit of its
 * own; MakeBuff sets that buff to cast skill 22050 with split count 6 and tick 0.1.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills
{
    public class LianShe : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker,target, skill, levelFirst, levelLast, ratio);

            Dictionary<string, object> dmgResult = new Dictionary<string, object>();
            dmgResult["is_block"] = false;
            dmgResult["is_dodge"] = false;
            dmgResult["is_critical"] = false;
            dmgResult["damage"] = 0;
            return dmgResult;
        }

        public void MakeBuff(IBuff buff)
        {
            // No key check: every buff built through this wrapper gets these settings.
            buff.Split_Count = 6;
            buff.Split_Tick = 0.1;
            buff.DurationTime = 9999;
            buff.BuffCastSkillNum = 22050;
            // Records the caster's position at build time plus the target's instance ID and type,
            // so the buff holds a specific target object.
            buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = buff.Target.Instance_id;
            buff.Memory.TargetType = (int)buff.Target.type;
        }
    }
}
