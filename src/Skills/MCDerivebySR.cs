/*
 * Casting creates an "MCDerivebySR" derive; CreateDerive sets its life, range and hit, computes
 * damage from the owner's effective attack scaled by a level table, and gives it an "AutoAttack"
 * buff. The result field carries that damage to MakeBuff, which sets the buff's Damage and a 999.0
 * duration, so CreateDerive must fill it first.
 */
using System;
using System.Linq;
using Util;
using MasterServerLib.Interface;


namespace MasterServerLib.Skills
{
    public class MCDerivebySR : DefaultSkill, ISkillWrapper
    {
        private int level;
        private double result;
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebySR", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10.0);
            derive.Nature.AttackRange = 10;
            double[] basevalue = { 1.1, 2.3, 3.4, 5.7, 8.0, 10.3, 12.6, 14.9, 18.4, 23.0 };
            result = 0;
            int level = derive.LevelLast - 1;
            int atkdamage = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * basevalue[level] / 10000);
            int spldamage = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * basevalue[level] / 10000);
            // Both candidates are the same expression, so total is the truncated scaled attack:
            // attack 1000 at level 5 gives 1000*8.0/10000 = 0.8, truncated to 0, then raised to 1
            // below.
            int total = Math.Max(atkdamage, spldamage);
            result = total;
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
