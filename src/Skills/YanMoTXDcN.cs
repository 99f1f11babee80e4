/*
 * Scores hits for one skill at the averaged level. It adds attack damage from
 * IntegrationManager.SCP_BATTLE_DAMAGE times AtkParam to the 4.55-power level bonus, subtracts the
 * target's reductions and applies any critical multiple. It adds no buff and no knock-up.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;

using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills {
 public class YanMoTXDcN : DefaultSkill,ISkillWrapper {
   public  Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio){
     // Integer mean: levels 3 and 6 give 4.
     int level_avg = (levelFirst + levelLast) / 2;
     Dictionary<string, object> result = YanMoTXDcN_Damage_Value(attacker, target, skill, level_avg);
	return result;
   }

   public  Dictionary<string, object> YanMoTXDcN_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level) {
	Dictionary<string, object> result = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
	int atkCAL_DAMAGE = (int)(result["atkCAL_DAMAGE"]);

    double kAtk = skill.AtkParam;
    double damageParam = skill.DamageParam;

	//技能等级系数
	//公式：技能伤害参数 * (0.03 * (0.001 * POW(三维技能等级 , 4.55) + 200 * 三维技能等级) + 2)
    double skillLevelCoefficient = damageParam * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2);
    // The minimum is level plus DamageParam: DamageParam 0 at level 5 yields 5.
    skillLevelCoefficient = Math.Max(skillLevelCoefficient, level + damageParam);
    double calDamage = (atkCAL_DAMAGE * kAtk) + skillLevelCoefficient;
	// 1000 with ratio 2500 and value 50 gives 700.
	calDamage = calDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
	calDamage = Math.Floor(calDamage);

	result["is_dodge"]=false;

	if ((bool)(result["is_dodge"])) {
	  result["damage"] = 0;
	} else if ((bool)result["is_critical"]) {
		// 700 with REG_CRIT_MULTIPLE 1500 gives 1050.
		result["damage"] = (int)(Math.Floor(calDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000));
	} else {
		result["damage"] = (int)calDamage;
	}
	return result;
  }

 }
}
