// Stand-in for the game server: a buff on a field object, with the handler that BuffControl built.
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace GameServer
{
    public class Buff : IBuff
    {
        /// <summary>
        /// The keys that the scripts pass to AddBuff, with the ids that BuffControl builds them under.
        /// </summary>
        public static readonly Dictionary<string, int> Ids = new Dictionary<string, int>
        {
            { "ImmuneControl", 46 }, { "ChenMo", 47 }, { "XuanYun", 48 }, { "LiuXue", 49 },
            { "DEF", 53 }, { "CastSkill", 61 }, { "AutoAttack", 80 }, { "DingShen", 98 },
            { "HuiXue", 154 }, { "KongJu", 156 }, { "MCAbyC", 90230 }, { "MCCbyC", 90250 },
            { "MCDbyD", 90260 }, { "MCAbyD", 90270 }, { "MCBbySR", 90400 }, { "MCPbyD", 90490 },
        };
        private static uint nextUid = 1;

        public IBuffWrapper Handler;

        public Buff(int id, string key, IFieldObject caster, IFieldObject owner, ISkill skill, int levelFirst, int levelLast)
        {
            Id = id;
            uid = nextUid++;
            Key = key;
            Caster = caster;
            Owner = owner;
            Skill = skill;
            LevelFirst = levelFirst;
            LevelLast = levelLast;
        }

        public int Id { get; set; }
        public uint uid { get; set; }
        public string Key { get; set; }
        public int Split_Count { get; set; }
        public double Split_Tick { get; set; }
        public float DurationTime { get; set; }
        public int BuffCastSkillNum { get; set; }
        public Vec2 BuffCastSkillInput { get; set; }
        public int BuffCastSkillTargetID { get; set; }
        public IFieldObject Caster { get; set; }
        public IBuffMemory Memory { get; set; } = new BuffMemory();
        public ISkill Skill { get; set; }
        public int BuffCastSkillNum2 { get; set; }
        public int LevelFirst { get; set; }
        public int LevelLast { get; set; }
        public List<float> ParamList { get; set; } = new List<float>();
        public float Damage { get; set; }
        public int Parameter { get; set; }
        public IFieldObject Owner { get; set; }
        public bool Switches1 { get; set; }
        public IFieldObject Target { get; set; }
        public int ATK { get; set; }
        public int StackCount { get; set; } = 1;
        public bool IsDebuff { get; set; }
        public int DEF { get; set; }
        public int Param1 { get; set; }
        public int Param2 { get; set; }
    }
}
