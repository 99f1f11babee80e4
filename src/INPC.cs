/*
 * Extends IFieldObject for NPCs with an instance name, zone Data, Data lookup by idspace and id,
 * and moving a player.
 */
using MasterServerLib;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface INPC : IFieldObject
    {
        string InstanceName { get; }

        /// <summary>
        /// 容许场景切换
        /// </summary>
        void MoveZone(IPlayerChar pc, int zoneID, double x, double z, int angle);

        Data GetData(string idspace, int id);

        Data ZoneData { get; }
    }
}
