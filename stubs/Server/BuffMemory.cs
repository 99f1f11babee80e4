// Stand-in for the game server: the cast parameters a buff keeps for its recasts.
using MasterServerLib;

namespace GameServer
{
    public class BuffMemory : IBuffMemory
    {
        public int SkillId { get; set; }
        public float InputX { get; set; }
        public float InputY { get; set; }
        public int CasterId { get; set; }
        public int TargetId { get; set; }
        public int TargetType { get; set; } = -1;
    }
}
