/*
 * Tests the buff handlers by building a Buff for a given id on a field shared by a player caster
 * and a monster owner, then checking the owner's state, stats and buff list, or counting matching
 * lines in the field's log. Each test sets the buff's fields before StartBuff and then either
 * advances time with field.Run or raises an event by name with BuffApply. xUnit builds a new
 * instance for each test, so the field, its log and both objects start fresh every time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using MasterServerLib;
using Util;
using Xunit;

public class BuffTests
{
    private readonly Field field = new Field();
    private readonly PlayerChar caster;
    private readonly FieldObject owner;
    private readonly Skill skill = new Skill { Id = 7 };

    public BuffTests()
    {
        // Both objects start at full HP of 1000, so any heal, damage or death in a test comes only
        // from what that test changes.
        caster = field.Add(new PlayerChar { Nature = new Nature { PRO_MAX_HP = 1000, CAL_HP = 1000 } });
        owner = field.Add(new FieldObject { type = TYPE.怪物, Owner = caster, Nature = new Nature { PRO_MAX_HP = 1000, CAL_HP = 1000, PRO_DEF = 100 } });
        // Marking the caster as the owner's attacker is what the stun test's single SetEnemy line
        // checks.
        owner.SetAttackerId(caster.type, caster.Instance_id);
    }

    /// <summary>
    /// The settings run before StartBuff, so values such as Damage or DurationTime are already in
    /// place when the buff first applies.
    /// </summary>
    private Buff Start(int id, Action<Buff> settings)
    {
        Buff buff = new Buff(id, "test", caster, owner, skill, 1, 1);
        settings(buff);
        owner.StartBuff(buff);
        return buff;
    }

    /// <summary>
    /// Counts matching lines instead of checking presence, so an effect that fires twice fails an
    /// Equal(1, ...).
    /// </summary>
    private int Logged(string text)
    {
        return field.Log.Count(l => l.Contains(text));
    }

    [Fact]
    public void StunLocksTheOwnerForItsDurationThenEnds()
    {
        Buff buff = Start(48, b => b.DurationTime = 1);
        Assert.Equal(CharacterState.Stun, owner.State);
        Assert.True(owner.isNotMove && owner.isNotSkill);
        field.Run(1.5f);
        Assert.DoesNotContain(buff, owner.Buffs);
        Assert.False(owner.isNotMove || owner.isNotSkill);
        Assert.Equal(1, Logged("SetEnemy 玩家#" + caster.Instance_id));
    }

    [Fact]
    public void ControlEffectsSkipADeadOwner()
    {
        // With HP at 0, neither the stun (48) nor the second control buff (98) may change the
        // state or set either lock.
        owner.Nature.CAL_HP = 0;
        Start(48, b => b.DurationTime = 1);
        Start(98, b => b.DurationTime = 1);
        Assert.Equal(CharacterState.核心状态_待机, owner.State);
        Assert.False(owner.isNotMove || owner.isNotSkill);
    }

    [Fact]
    public void StatBuffChangesTheStatOnFirstAndRestoresItOnRemove()
    {
        Start(53, b => { b.Damage = 40; b.DurationTime = 1; });
        Assert.Equal(40, owner.Nature.EFF_DEF_VALUE);
        field.Run(1.5f);
        Assert.Empty(owner.Buffs);
        Assert.Equal(0, owner.Nature.EFF_DEF_VALUE);
    }

    [Fact]
    public void RegenHealsEachTickUntilItsDurationEnds()
    {
        owner.Nature.CAL_HP = 500;
        // 500 plus 150 gives the expected 650, which is five heals of 30 before the 0.45 second
        // duration ends.
        Start(154, b => { b.Damage = 30; b.DurationTime = 0.45f; });
        field.Run(1);
        Assert.Equal(650, owner.Nature.CAL_HP);
        Assert.Empty(owner.Buffs);
    }

    [Theory]
    [InlineData(80)]
    [InlineData(215)]
    [InlineData(216)]
    [InlineData(217)]
    [InlineData(311)]
    [InlineData(313)]
    [InlineData(314)]
    [InlineData(318)]
    [InlineData(330)]
    [InlineData(331)]
    public void TickedBuffCountsWholeTicksTowardsItsDuration(int id)
    {
        // After 2 seconds the buff is expected to remain, and after 4 to be gone.
        Buff buff = Start(id, b => { b.DurationTime = 2; b.Split_Tick = 1; b.Split_Count = 100; b.BuffCastSkillInput = new Vec2(100, 100); });
        field.Run(2);
        Assert.Contains(buff, owner.Buffs);
        field.Run(2);
        Assert.DoesNotContain(buff, owner.Buffs);
    }

    [Fact]
    public void ReXueTakesTheOwnersReductionInTenThousandths()
    {
        // 2000 in ten-thousandths is 0.2, so 100 becomes 80.
        owner.Nature.EFF_DDAMAGE_RATIO = 2000;
        Start(94, b => b.Damage = 50);
        // a tenth of 1000 HP, less 20%
        Assert.Equal(1, Logged("damage=80 buff=94"));
    }

    [Fact]
    public void McStrikeBackTakesTheTargetsReductionInTenThousandths()
    {
        // The reduction is read from the target, here the caster, and not from the owner whose
        // buffs hit back.
        owner.Target = caster;
        caster.Nature.EFF_DDAMAGE_RATIO = 2000;
        owner.Nature.PRO_DODGE = 100;
        owner.SetInt("HIT_DAMAGE", 80);
        // A ParamList value of 500 in ten-thousandths is the 5%; defence 100 doubled is 200, 5% of
        // that is 10, and the caster's 20% cut leaves 8.
        Start(9036, b => b.ParamList = new List<float> { 500 });
        Start(9050, b => b.ParamList = new List<float> { 500 });
        field.Run(0.1f);
        owner.BuffApply("onHit_After");
        owner.BuffApply("onDodge");
        // 5% of twice the stat (defence 100, dodge 100), less 20%
        Assert.Equal(1, Logged("damage=8 buff=9036"));
        Assert.Equal(1, Logged("damage=8 buff=9050"));
    }

    [Fact]
    public void ReflectAnswersAHitThatDealtDamage()
    {
        Start(60, b => b.Damage = 25);
        // HIT_DAMAGE is still unset here, so no reflect is expected; only after it becomes 80 does
        // the 25 go back to the caster.
        owner.BuffApply("onHit_After");
        Assert.Equal(0, Logged("CreatPKS"));
        owner.SetInt("HIT_DAMAGE", 80);
        owner.BuffApply("onHit_After");
        Assert.Equal(1, Logged("-> 玩家#" + caster.Instance_id + " damage=25 buff=60"));
    }

    [Fact]
    public void IceArmourReflectsTheSkillDamageAfterASkill()
    {
        Start(162, b => b.DurationTime = 5);
        owner.SetInt("SKILL_DAMAGE", 120);
        owner.BuffApply("onSkill_After");
        Assert.Equal(1, Logged("damage=120 buff=162"));
    }

    [Fact]
    public void McPassiveReadsParamListByLevelAndRestoresOnRemove()
    {
        Buff buff = Start(9001, b => { b.LevelLast = 2; b.ParamList = new List<float> { 10, 20 }; });
        // The 40 comes from level 2 together with the list {10, 20}; removing the buff must take
        // back exactly that much to reach 0.
        Assert.Equal(40f, owner.Nature.EFF_HIT_RATIO);
        owner.BuffRemove(buff);
        Assert.Equal(0f, owner.Nature.EFF_HIT_RATIO);
    }

    [Fact]
    public void SpurtCastsItsOwnSkillOnANormalHit()
    {
        Start(9034, b => { });
        owner.BuffApply("onNormalHitting");
        // The logged skill is 9034, the buff's own id, not the starting skill's id of 7.
        Assert.Equal(1, Logged("BuffCastSkill skill=9034"));
    }

    [Fact]
    public void AnIdWithNoCaseGivesNoHandler()
    {
        BuffControl control = new BuffControl();
        // Init is called directly, without StartBuff, so only the handler lookup for id 50 is
        // tested.
        control.Init(50, new Buff(50, "test", caster, owner, skill, 1, 1), owner);
        Assert.Null(control.Handler);
    }

    [Fact]
    public void YanMoJiangLinLastsWhileTheCasterStaysWhereItStarted()
    {
        // The skill object is shared by every buff this test starts, so this setting reaches buff
        // 311.
        skill.KnockFlyBreakType = 1;
        caster.Position = new Vec2(5, 5);
        Buff buff = Start(311, b => { b.DurationTime = 5; b.Split_Count = 3; b.Split_Tick = 0.1; });
        field.Run(0.1f);
        Assert.Contains(buff, owner.Buffs);
        // The caster moves 3 and 4 units on the two axes, 5 in all, from where the buff began.
        caster.Position = new Vec2(8, 9);
        field.Run(0.1f);
        Assert.DoesNotContain(buff, owner.Buffs);
    }

    [Fact]
    public void RefreshedFearRenewsTheMoveLock()
    {
        // Loads the skill's wrapper by reflection from the class name; the test would fail on null
        // if no such class exists.
        Skill fear = Skill.ByClassName("KongJuALN");
        fear.SkillParam1 = 2;
        owner.AddBuff("KongJu", caster, owner, fear, 1, 1, 1);
        // By 2.5 seconds the first fear's 2 second lock would be over, so the locks still holding
        // show the second AddBuff renewed it, and Single shows it did not add a second buff.
        field.Run(1.5f);
        owner.AddBuff("KongJu", caster, owner, fear, 1, 1, 1);
        field.Run(1);
        Assert.Single(owner.Buffs);
        Assert.True(owner.isNotMove && owner.isNotSkill);
    }
}
