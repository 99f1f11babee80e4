/*
 * Extends IFieldObject with the skill, levels, ratio and target that CreateDerive takes, plus a
 * Data record.
 */
using MasterServerLib;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IDerive : IFieldObject
    {
        ISkill Skill { get; }
        int LevelFirst { get; }
        int LevelLast { get; }
        double Ratio { get; }
        Data DeriveDate { get; }
        IFieldObject Target { get; }
    }
}
