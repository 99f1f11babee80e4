/*
 * Extends IFieldObject with a read-only Data record for monsters.
 */
using MasterServerLib;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IMonster : IFieldObject
    {
        Data MonsterData { get; }
    }
}
