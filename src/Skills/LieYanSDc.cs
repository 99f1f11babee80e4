/*
 * Computes the damage for a skill hit that also puts a "DingShen" buff on the target. It scales
 * the base battle damage by skill parameters, adds a level term, applies the target's reductions
 * and a crit multiplier, and writes the result into the same dictionary.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
using MasterServerLib.Skills;

namespace MasterServerLib.Skills
{
    public class LieYanSDc : DefaultSkill, ISkillWrapper
    {
        public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            // The buff is added before any damage is computed, so the target gets it on every
            // call.
            target.AddBuff("DingShen", attacker, target, skill, levelFirst, levelLast, ratio);
            // Integer division truncates, so levels 3 and 6 give 4.
            int level = (levelFirst + levelLast) / 2;
            Dictionary<string, object> damage = LieYanShuDanCi_Damage_Value(attacker, target, skill, level);
            return damage;
        }

        public Dictionary<string, object> LieYanShuDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
        {
            Dictionary<string, object> damage = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
            // Both values must be boxed ints, or the casts throw InvalidCastException.
            int SCP_DAMAGE = (int)damage["atkCAL_DAMAGE"];
            int pureSCP_DAMAGE = (int)damage["pureCAL_DAMAGE"];
            // 在damage的基础上，添加自己的技巧
            double A = skill.AtkParam;
            // A and B weight the two base damages, and D is added to them. The target's
            // EFF_DDAMAGE_RATIO then removes a share in ten-thousandths (2500 removes 25%), and
            // EFF_DDAMAGE_VALUE is subtracted afterward.
            double B = skill.PureAtkParam;
            //--C：效果乘数
            double C = skill.DamageParam;
            // Worked example: level 10 gives 0.31764 * (0.3 * 707.9 + 500) + 300 ≈ 526.3, so with
            // C = 1000 D ≈ 526.
          // 新技能公式
          double D = C * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
         
            //--真实伤害的值
            double F = SCP_DAMAGE * A + pureSCP_DAMAGE * B + D;
            // -- 砍掉具体伤害的防御比
            F = F * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
            F = Math.Floor(F);


            // Forcing is_dodge to false means this hit always takes the critical or normal branch,
            // whatever SCP_BATTLE_DAMAGE decided.
            damage["is_dodge"] = false;
            if ((bool)damage["is_dodge"])
            {
               
                damage["damage"] = 0;
            }
            else if ((bool)damage["is_critical"])
            {
                // REG_CRIT_MULTIPLE is in thousandths, so F = 526 with 1500 gives 789.
                damage["damage"] = (int) Math.Floor((F * attacker.Nature.REG_CRIT_MULTIPLE / 1000));
            }
            else
            {
                damage["damage"] = (int)F;
            }

            return damage;
        }

        public void MakeBuff(IBuff buff)
        {
            // Sets DurationTime to 1 on the buff passed in; DingShen is the only buff this class
            // adds.
            buff.DurationTime = 1;
        }
    }
}
