/*
 * Exposes a skill's tuning values and id. LieYanSDc weights its damage with AtkParam, PureAtkParam
 * and DamageParam.
 */
using MasterServerLib;
using System;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface ISkill
    {
        float AtkParam { get; }
        float PureAtkParam { get; }
        float DamageParam { get; }

        float SkillParam1 { get; set; }
        float SkillParam2 { get; set; }
        float Range { get; }

        int Id { get; }
        int NotSkillBreakType { get; }
        int KnockFlyBreakType { get; }

        int GetInt(string key);
    }
}
