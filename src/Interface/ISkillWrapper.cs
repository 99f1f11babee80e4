/*
 * Declares the per-skill hooks: movement and special phases, then before, damage, hit and after
 * for a target, plus setup of derives and buffs. Every hook receives the same levelFirst,
 * levelLast and ratio.
 */
using System;
using System.Collections.Generic;
using Util;

namespace MasterServerLib.Interface
{
    public interface ISkillWrapper
    {
        void StillRun(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio); 
        void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio);
        void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        /// <summary>
        /// Returns a keyed result. LieYanS fills "is_block", "is_dodge", "is_critical" and
        /// "damage", while LieYanSDc reads and writes these keys on the dictionary it gets from
        /// SCP_BATTLE_DAMAGE.
        /// </summary>
        Dictionary<string, Object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        void Hit(IFieldObject attacker, IFieldObject target, int damage, ISkill skill, int levelFirst, int levelLast, double ratio);
        void After(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        void CreateDerive(IDerive derive);
        void MakeBuff(IBuff buff);
    }
}
