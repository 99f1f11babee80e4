/*
 * Each hit puts a "LiuXue" buff on the target and scores damage at the averaged level. It adds
 * attack and pure damage from IntegrationManager.SCP_BATTLE_DAMAGE to the 2.85-power bonus, then
 * subtracts the target's reductions and applies any critical multiple. MakeBuff sets the buff's
 * SkillParam1 duration, 9999 stacks and a floored Damage value based on SkillParam2, scaled by the
 * buff owner's damage-over-time bonuses and reductions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills {
 public class XueYueZ : DefaultSkill,ISkillWrapper {
   public  Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio){
	// Added before the damage step, so the buff is applied however the hit scores.
	target.AddBuff("LiuXue", attacker, target, skill, levelFirst, levelLast, ratio);

     int level_avg = (levelFirst + levelLast) / 2;
     Dictionary<string, object> result = BanYueXiSheng_Damage_Value(attacker, target, skill, level_avg);
	return result;
   }

   public  Dictionary<string, object> BanYueXiSheng_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level) {
	Dictionary<string, object> result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
	int atkCAL_DAMAGE = (int)(result["atkCAL_DAMAGE"]);
	int pureCAL_DAMAGE = (int)(result["pureCAL_DAMAGE"]);

    double kAtk = skill.AtkParam;
    double kPure = skill.PureAtkParam;

	//技能等级系数
    double levelCoefficient1 = skill.DamageParam;
    double skillLevelCoefficient = levelCoefficient1 * (0.31764 * (0.3 * Math.Pow(level, 2.85) + 50 * level) + 300) / 1000;
    // 500 * 1.2 + 100 * 1 + 316 = 1016 before the target's reductions.
    double calDamage = (atkCAL_DAMAGE * kAtk) + (pureCAL_DAMAGE * kPure) + skillLevelCoefficient;
	calDamage = calDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
	calDamage = Math.Floor(calDamage);

	// Overwrites the dodge flag from the shared calculation, so one of the damage branches always
	// sets "damage".
	result["is_dodge"]=false;

	if ((bool)(result["is_dodge"])) {
	  result["damage"] = 0;
	} else if ((bool)result["is_critical"]) {
		result["damage"] = (int)(Math.Floor(calDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000));
	} else {
		result["damage"] = (int)calDamage;
	}
	return result;
  }

  public void MakeBuff(IBuff buff) {
	//持续时间
	buff.DurationTime = buff.Skill.SkillParam1;
	buff.Split_Count = 9999;
	int level_avg = (buff.LevelFirst + buff.LevelLast) / 2;
	double damageParam = buff.Skill.SkillParam2;//封装的技能伤害参数
	double skillLevelCoefficient = damageParam * (0.31764 * (0.3 * Math.Pow(level_avg, 2.85) + 50 * level_avg) + 300) / 1000;
	// Uses buff.Owner's stats, not the caster's: 300 with DAMAGEOT ratio 1000 and value 20 gives
	// 350.
	skillLevelCoefficient = skillLevelCoefficient * (1 + (buff.Owner.Nature.EFF_DAMAGEOT_RATIO / 10000d)) + buff.Owner.Nature.EFF_DAMAGEOT_VALUE;
	// Ratio 2000 and value 10 then give 350 * 0.8 - 10 = 270, floored before the float cast.
	skillLevelCoefficient = skillLevelCoefficient * (1 - (buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000d)) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
	skillLevelCoefficient = Math.Floor(skillLevelCoefficient);
	buff.Damage = (float)skillLevelCoefficient;
  }

 }
}
