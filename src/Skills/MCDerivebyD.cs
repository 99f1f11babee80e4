/*
 * Casting creates an "MCDerivebyD" derive; CreateDerive sets its life, range and hit, computes
 * damage from twice the owner's effective dodge scaled by a level table, and gives it an
 * "AutoAttack" buff. The result field carries that damage to MakeBuff, which sets the buff's
 * Damage and a 999.0 duration, so CreateDerive must fill it first.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCDerivebyD : DefaultSkill, ISkillWrapper
    {
        private double result;
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            attacker.CreateDerive("MCDerivebyD", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10.0);
            derive.Nature.AttackRange = 10;
            double[] basevalue = { 0.4, 0.9, 1.3, 2.1, 3.0, 3.9, 4.7, 5.6, 6.9, 8.6 };
            result = 0;
            int level = derive.LevelLast - 1;
            result = basevalue[level] / 10000 * (derive.Owner.Nature.PRO_DODGE * (1 + derive.Owner.Nature.EFF_DODGE_RATIO) + derive.Owner.Nature.EFF_DODGE_VALUE + (derive.Owner.Nature.PRO_DODGE * (1 + derive.Owner.Nature.EFF_DODGE_RATIO) + derive.Owner.Nature.EFF_DODGE_VALUE));
            // Dodge 100 at level 1 gives 200*0.4/10000 = 0.008, which is raised to 1.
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
