/*
 * Defines a skill that deals no direct damage and instead adds a "CastSkill" buff to the caster.
 * MakeBuff then configures that buff with BuffCastSkillNum 31130 aimed at the caster's input.
 */
using MasterServerLib.Interface;
using Util;
 
namespace MasterServerLib.Skills
{
    public class LieYanS : DefaultSkill, ISkillWrapper
    {
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
        }

        public System.Collections.Generic.Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            System.Collections.Generic.Dictionary<string, object> damage = new System.Collections.Generic.Dictionary<string, object>();
            // Every flag is false and damage is 0, so the direct hit has no effect.
            damage["is_block"] = false;
            damage["is_dodge"] = false;
            damage["is_critical"] = false;
            damage["damage"] = 0;
            return damage;
        }

        public void MakeBuff(IBuff buff)
        {
            buff.Split_Count = 4;
            buff.Split_Tick = 0.7;
            buff.DurationTime = 10;
            buff.BuffCastSkillNum = 31130;
            // The input is read once, when MakeBuff runs, so later aim changes do not alter this
            // buff. Caster, Skill and Memory must be non-null at this point.
            buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
            buff.Memory.TargetType = -1;
        }
    }
}
