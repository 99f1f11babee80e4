/*
 * Casting creates an "MCDerivebyC" derive at the input point; CreateDerive gives it life 10.0,
 * attack range 10, the owner's hit and an "AutoAttack" buff aimed at its target. The damage is
 * computed in CreateDerive from the owner's effective attack and a level table, kept in the total
 * field, and read back by MakeBuff, so CreateDerive has to run first and the field is shared by
 * every derive of this instance.
 */
using System;
using System.Linq;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Skills
{
    public class MCDerivebyC : DefaultSkill, ISkillWrapper
    {
        private int level;
        private int total;
        public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio)
        {
            level = levelLast;
            attacker.CreateDerive("MCDerivebyC", input, attacker, null, skill, levelFirst, levelLast, ratio, 2, true);
        }

        public void CreateDerive(IDerive derive)
        {
            derive.SetLife(10.0);
            derive.Nature.AttackRange = 10;
            double[] basevalue = { 0.4, 0.9, 1.3, 2.1, 3.0, 3.9, 4.7, 5.6, 6.9, 8.6 };
            int level = derive.LevelLast - 1;
            // Table values are per ten thousand: attack 50000 at level 10 gives 50000*8.6/10000 =
            // 43.
            int atkdamage = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * basevalue[level] / 10000);
            int spldamage = (int)((derive.Owner.Nature.PRO_ATK * (1 + derive.Owner.Nature.EFF_ATK_RATIO) + derive.Owner.Nature.EFF_ATK_VALUE) * basevalue[level] / 10000);
            total = Math.Max(atkdamage, spldamage);
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.Nature.PRO_HIT = derive.Owner.Nature.PRO_HIT;
            derive.AddBuff("AutoAttack", derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
        }

        public void MakeBuff(IBuff buff)
        {
            buff.DurationTime = 999.0f;
            buff.Damage = total;
        }
    }
}
