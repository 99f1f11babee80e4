/*
 * Casting creates an "MCDerivebyHed" derive; CreateDerive sets its life, range and hit, computes
 * damage from twice the owner's effective defense scaled by a level table, and gives it an
 * "AutoAttack" buff. The result field carries that damage to MakeBuff, which sets the buff's
 * Damage and a 999.0 duration, so CreateDerive must fill it first.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCDerivebyHed : DefaultSkill, ISkillWrapper
    {
        private int level;
        private double result;
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebyHed", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10.0);
            derive.Nature.AttackRange = 10;
            double[] basevalue = { 1.3, 2.5, 3.8, 6.3, 8.9, 11.4, 13.9, 16.4, 20.2, 25.3 };
            result = 0;

            int level = derive.LevelLast - 1;
            result = basevalue[level] / 10000 * (derive.Owner.Nature.PRO_DEF * (1 + derive.Owner.Nature.EFF_DEF_RATIO) + derive.Owner.Nature.EFF_DEF_VALUE + (derive.Owner.Nature.PRO_DEF * (1 + derive.Owner.Nature.EFF_DEF_RATIO) + derive.Owner.Nature.EFF_DEF_VALUE));
            // Defense 5000 at level 10 gives 10000*25.3/10000 = 25.3, passed on as 25.3 because
            // result is not truncated; below 1 it becomes 1.
            if (result < 1) { result = 1; }
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999.0f;
            buff.Damage = (float)result;
        }
    }
}
