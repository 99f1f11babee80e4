/*
 * Casting puts a "CastSkill" buff on the caster. MakeBuff configures that buff with skill 21030
 * and the caster's current input for this skill. The skill's own hit returns a locally built zero
 * result and never calls the shared battle calculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills {
 public class LieYanZN : DefaultSkill,ISkillWrapper {
   public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio){
	
	attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
  }
   public  Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio){
	// Builds a fresh dictionary with every flag false and damage 0, so this hit does nothing by
	// itself.
	Dictionary<string, object> result = new Dictionary<string, object>();

	result["is_block"]=false;
	result["is_dodge"]=false;
	result["is_critical"]=false;
	result["damage"]=0;
	return result;
  }
  public void MakeBuff(IBuff buff) {

	// Buffs with any other key are left unconfigured.
	if ( buff.Key == "CastSkill" ) {
		//可叠加的次数
		buff.Split_Count = 5;
		//间隔时间
		buff.Split_Tick = 0.3;
		//持续时间
		buff.DurationTime = 5;
		//CastSkill的技能编号
		buff.BuffCastSkillNum = 21030;
		//CastSkill的用到的input,只有在CastSkill和InheritCastSkill的BUFF用到
		buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
		//CastSkill选择的技能Id,只有在CastSkill和InheritCastSkill的BUFF用到
		buff.BuffCastSkillTargetID = 0;
		buff.Memory.TargetType = -1;
	}
  }

 }
}
