/*
 * Holds a buff's cast details: skill id, input coordinates, caster and target ids, and target
 * type.
 */
namespace MasterServerLib
{
    public interface IBuffMemory
    {
        int SkillId { get; set; }
        float InputX { get; set; }
        float InputY { get; set; }
        int CasterId { get; set; }
        int TargetId { get; set; }
        int TargetType { get; set; }
    }
}
