/*
 * Checks skill wrappers against a Field holding a player attacker and a monster target three units
 * away. Cast drives a wrapper through its hooks in server order, and Field.Run then advances time
 * so buffs tick, expire and recast. Timed behaviour is read back from field log lines, which start
 * with a bracketed time stamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
using Xunit;

public class SkillTests
{
    private readonly Field field = new Field();
    private readonly PlayerChar attacker;
    private readonly FieldObject target;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from this fresh field with
    /// full HP on both sides.
    /// </summary>
    public SkillTests()
    {
        attacker = field.Add(new PlayerChar { Nature = new Nature { PRO_MAX_HP = 10000, CAL_HP = 10000, PRO_ATK = 2000 } });
        target = field.Add(new FieldObject { type = TYPE.怪物, Position = new Vec2(3, 0), Nature = new Nature { PRO_MAX_HP = 10000, CAL_HP = 10000, PRO_DEF = 300 } });
        // Target and Input are both set because Special is given the input point, while the other
        // hooks are given the target object.
        attacker.Target = target;
        attacker.Input = target.Position;
    }

    /// <summary>
    /// One cast as the server runs it: Special, Before, Damage, Hit, After.
    /// </summary>
    private Dictionary<string, object> Cast(Skill skill, int levelFirst, int levelLast)
    {
        ISkillWrapper w = skill.Wrapper;
        w.Special(attacker, skill, attacker.Input, levelFirst, levelLast, 1);
        w.Before(attacker, target, skill, levelFirst, levelLast, 1);
        Dictionary<string, object> result = w.Damage(attacker, target, skill, levelFirst, levelLast, 1);
        // Hit is handed the damage that Damage computed rather than working it out again.
        w.Hit(attacker, target, (int)result["damage"], skill, levelFirst, levelLast, 1);
        w.After(attacker, target, skill, levelFirst, levelLast, 1);
        return result;
    }

    private Skill NewSkill(string className)
    {
        Skill skill = Skill.ByClassName(className);
        // A fixed Id, AtkParam 1 and DamageParam 1000 give the damage formulas known inputs.
        skill.Id = 1;
        skill.AtkParam = 1;
        skill.DamageParam = 1000;
        return skill;
    }

    private List<string> Logged(string text)
    {
        return field.Log.Where(l => l.Contains(text)).ToList();
    }

    [Fact]
    public void FormulaSkillDealsBaseDamagePlusTheLevelCurve()
    {
        // Attack minus defense gives 1700; 10^2.85 is about 708, so the curve term is about 526,
        // giving 2226.
        Dictionary<string, object> result = Cast(NewSkill("LianSheDc"), 1, 10);
        // (2000 - 300) * 1 + 1000 * (0.31764 * (0.3 * 10^2.85 + 500) + 300) / 1000
        Assert.Equal(2226, result["damage"]);
        Assert.Equal(10000 - 2226, target.Nature.CAL_HP);
    }

    [Fact]
    public void ACriticalHitMultipliesTheDamage()
    {
        attacker.Nature.PRO_CRIT = 1;
        attacker.Nature.REG_CRIT_MULTIPLE = 1500;
        Dictionary<string, object> result = Cast(NewSkill("LianSheDc"), 1, 10);
        Assert.True((bool)result["is_critical"]);
        // The 1500 multiple scales damage by 1.5: 2226 × 1500 / 1000 = 3339.
        Assert.Equal(3339, result["damage"]);
    }

    [Fact]
    public void ADeadAttackerDealsNoDamageInHit()
    {
        attacker.Nature.CAL_HP = 0;
        Cast(NewSkill("LianSheDc"), 1, 10);
        Assert.Equal(10000, target.Nature.CAL_HP);
    }

    [Fact]
    public void BuffSkillGivesEachBuffItsMakeBuffSettings()
    {
        Skill skill = NewSkill("XinNianZD");
        skill.SkillParam1 = 2;
        skill.SkillParam2 = 40;
        skill.DamageParam = 30;
        attacker.Nature.CAL_HP = 9000;
        Cast(skill, 1, 1);
        // DEF: at least level + SkillParam2; HuiXue: at least level + DamageParam a tick
        Assert.Equal(41, attacker.Nature.EFF_DEF_VALUE);
        // Half a second gives five heal ticks of 31 each.
        field.Run(0.5f);
        Assert.Equal(9000 + 5 * 31, attacker.Nature.CAL_HP);
        // After two more seconds both buffs have ended and the defense bonus is back to 0.
        field.Run(2);
        Assert.Empty(attacker.Buffs);
        Assert.Equal(0, attacker.Nature.EFF_DEF_VALUE);
    }

    [Fact]
    public void CastSkillBuffRecastsSixTimesATickApart()
    {
        Cast(NewSkill("LianShe"), 1, 1);
        field.Run(1);
        List<string> casts = Logged("BuffCastSkill skill=22050 target=" + target.Instance_id);
        // Only the first five characters, the time stamp, are compared: six recasts 0.1 s apart,
        // after which the buff is gone.
        Assert.Equal(new[] { "[0.1]", "[0.2]", "[0.3]", "[0.4]", "[0.5]", "[0.6]" }, casts.Select(l => l.Substring(0, 5)));
        Assert.Empty(attacker.Buffs);
    }

    [Fact]
    public void CastSkillBuffBreaksWhenTheOwnerCannotCast()
    {
        Skill skill = NewSkill("LianShe");
        skill.NotSkillBreakType = 1;
        Cast(skill, 1, 1);
        // Two recasts happen before SetNotSkill; with NotSkillBreakType 1 the buff then ends, and
        // no further casts appear.
        field.Run(0.2f);
        attacker.SetNotSkill(5);
        field.Run(0.1f);
        Assert.Empty(attacker.Buffs);
        field.Run(1);
        Assert.Equal(2, Logged("BuffCastSkill").Count);
    }

    [Fact]
    public void SummonSkillSpawnsAnAutoAttackingDeriveForTenSeconds()
    {
        Cast(NewSkill("MCDerivebyC"), 1, 3);
        // Single also asserts that exactly one Derive was spawned.
        Derive derive = field.Objects.OfType<Derive>().Single();
        Assert.Same(attacker, derive.Owner);
        Assert.Equal(80, derive.Buffs.Single().Id);
        // At 9.5 s the derive is still present and attacking; after 10.5 s it is gone from the
        // field and its buffs are cleared.
        field.Run(9.5f);
        Assert.True(derive.isAutoAttack);
        field.Run(1);
        Assert.DoesNotContain(derive, field.Objects);
        Assert.Empty(derive.Buffs);
    }

    [Fact]
    public void McDirectSkillTakesItsDamageFromTheLevelTable()
    {
        attacker.Nature.PRO_ATK = 100;
        target.Nature.PRO_DEF = 0;
        Dictionary<string, object> result = Cast(NewSkill("MCSbyA"), 1, 3);
        // (atk 100 + pure 100) * 3
        Assert.Equal(600, result["damage"]);
        target.Nature.EFF_DDAMAGE_RATIO = 2000;
        // The ratio cuts the damage to 480, matching 600 × (10000 − 2000) / 10000.
        Assert.Equal(480, Cast(NewSkill("MCSbyA"), 1, 3)["damage"]);
    }

    [Fact]
    public void SummonedHelpersBuffCarriesTheValueScaledFromTheOwnersAttack()
    {
        attacker.Nature.PRO_ATK = 100000;
        Cast(NewSkill("MCDerivebySR"), 1, 1);
        // 100000 * 1.1 / 10000
        Assert.Equal(11, field.Objects.OfType<Derive>().Single().Buffs.Single().Damage);
    }

    [Fact]
    public void ShenWeiZCReportsNoCriticalItDidNotRoll()
    {
        Skill skill = NewSkill("ShenWeiZC");
        skill.SkillParam1 = 1;
        // The result must still carry an is_critical key, and it must read false.
        Assert.False((bool)Cast(skill, 1, 1)["is_critical"]);
    }
}
