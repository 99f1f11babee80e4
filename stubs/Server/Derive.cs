// Stand-in for the game server: an object that a skill spawns, owned by its caster.
using DataProperty;
using MasterServerLib;

namespace GameServer
{
    public class Derive : FieldObject, IDerive
    {
        public ISkill Skill { get; set; }
        public int LevelFirst { get; set; }
        public int LevelLast { get; set; }
        public double Ratio { get; set; }
        public Data DeriveDate { get; set; }
        IFieldObject IDerive.Target { get { return Target; } }
    }
}
