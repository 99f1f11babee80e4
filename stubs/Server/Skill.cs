// Stand-in for the game server: a skill's settings and the script wrapper that runs it.
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;

namespace GameServer
{
    public class Skill : ISkill
    {
        public ISkillWrapper Wrapper;
        /// <summary>
        /// The per-level values that the buffs of this skill read from their ParamList.
        /// </summary>
        public List<float> ParamList { get; set; } = new List<float>();
        public readonly Dictionary<string, int> Settings = new Dictionary<string, int>();

        /// <summary>
        /// The skill whose wrapper is MasterServerLib.Skills.{className}, or null when there is none.
        /// </summary>
        public static Skill ByClassName(string className)
        {
            Type type = typeof(ISkillWrapper).Assembly.GetType("MasterServerLib.Skills." + className);
            if (type == null || !typeof(ISkillWrapper).IsAssignableFrom(type)) return null;
            return new Skill { Wrapper = (ISkillWrapper)Activator.CreateInstance(type) };
        }

        public float AtkParam { get; set; }
        public float PureAtkParam { get; set; }
        public float DamageParam { get; set; }
        public float SkillParam1 { get; set; }
        public float SkillParam2 { get; set; }
        public float Range { get; set; }
        public int Id { get; set; }
        public int NotSkillBreakType { get; set; }
        public int KnockFlyBreakType { get; set; }

        public int GetInt(string key)
        {
            return Settings.TryGetValue(key, out int value) ? value : 0;
        }
    }
}
