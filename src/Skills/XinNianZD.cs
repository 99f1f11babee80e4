/*
 * Casting adds "DEF" and "HuiXue" buffs to the caster. MakeBuff branches on each buff's Key and
 * gives it a SkillParam1 duration, 9999 stacks and a Damage value from the 2.85-power level
 * formula, with level plus the parameter as a minimum.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;

using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills {
 public class XinNianZD : DefaultSkill,ISkillWrapper {
   public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio){
	
	attacker.AddBuff("DEF", attacker, null, skill, levelFirst, levelLast, ratio);
	attacker.AddBuff("HuiXue", attacker, null, skill, levelFirst, levelLast, ratio);
  }
  public void MakeBuff(IBuff buff) {
	int level_avg = (buff.LevelFirst + buff.LevelLast) / 2;

	if ( buff.Key == "DEF" ) {
		//持续时间
		buff.DurationTime = buff.Skill.SkillParam1;
		//可叠加的次数
		buff.Split_Count = 9999;
		//技能伤害参数
		double damageParam = buff.Skill.SkillParam2;
		// DEF uses SkillParam2 and stays unfloored. At level 1, SkillParam2 1000 gives about
		// 315.98, well above 1 + 1000? No: the Max then picks 1001.
		double skillDamage = damageParam * (0.31764 * (0.3 * Math.Pow(level_avg, 2.85) + 50 * level_avg) + 300) / 1000;
		skillDamage = Math.Max(skillDamage, level_avg + damageParam);
		buff.Damage = (float)skillDamage;
	}
	if ( buff.Key == "HuiXue" ) {
		//持续时间
		buff.DurationTime = buff.Skill.SkillParam1;
		//可叠加的次数
		buff.Split_Count = 9999;
		//技能伤害参数
		double damageParam = buff.Skill.DamageParam;
		double skillDamage = damageParam * (0.31764 * (0.3 * Math.Pow(level_avg, 2.85) + 50 * level_avg) + 300) / 1000;
		// HuiXue uses DamageParam, raised by the caster's curing bonuses before the minimum: 316
		// with ratio 1000 and value 4 gives 316 * 1.1 + 4 = 351.6, stored unfloored.
		skillDamage = skillDamage * (1 + (buff.Caster.Nature.EFF_CURING_RATIO / 10000d)) + buff.Caster.Nature.EFF_CURING_VALUE;
		skillDamage = Math.Max(skillDamage, level_avg + damageParam);
		buff.Damage = (float)skillDamage;
	}
  }

 }
}
