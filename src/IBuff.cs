/*
 * Describes a live buff instance. It holds who cast it and who owns it, the skill and level range
 * it came from, its timing and stacking values, and the skill it may cast, with per-cast details
 * kept in an IBuffMemory.
 */
using MasterServerLib;
using System;
using System.Collections.Generic;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IBuff
    {
        int Id { get; }
        uint uid { get; }
        string Key { get; }
        /// <summary>
        /// LieYanS.MakeBuff sets Split_Count to 4, Split_Tick to 0.7 and DurationTime to 10,
        /// together with the BuffCastSkill fields below. LieYanSDc.MakeBuff sets only DurationTime.
        /// </summary>
        int Split_Count { get; set; }
        double Split_Tick { get; set; }
        float DurationTime { get; set; }
        int BuffCastSkillNum { get; set; }
        Vec2 BuffCastSkillInput { get; set; }
        int BuffCastSkillTargetID { get; set; }
        IFieldObject Caster { get; }
        IBuffMemory Memory { get; set; }
        ISkill Skill { get; }
        int BuffCastSkillNum2 { get; set; }
        int LevelFirst { get; }
        int LevelLast { get; }
        List<float> ParamList { get; set; }
        float Damage { get; set; }
        int Parameter { get; set; }
        IFieldObject Owner { get; }
        bool Switches1 { get; set; }
        IFieldObject Target { get; set; }
        int ATK { get; set; }

        int StackCount { get; set; }
        bool IsDebuff { get; set; } //是否为Debuff
        int DEF { get; set; }
        int Param1 { get; }
        int Param2 { get; }
    }
}
