/*
 * Casting gives the caster an "ImmuneControl" buff. MakeBuff sets that buff's duration from
 * SkillParam1 and leaves buffs with other keys as they are.
 */
using System.Collections.Concurrent;

using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;
namespace MasterServerLib.Skills {
 public class YaoPing : DefaultSkill,ISkillWrapper {
   public void Special(IFieldObject attacker, ISkill skill, Vec2 input, int levelFirst, int levelLast, double ratio){
	attacker.AddBuff("ImmuneControl", attacker, null, skill, levelFirst, levelLast, ratio);
  }
  public void MakeBuff(IBuff buff) {

	if ( buff.Key == "ImmuneControl" ) {
		//持续时间
		buff.DurationTime = buff.Skill.SkillParam1;
	}
  }

 }
}
