using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_DungeonOpen1: a DungeonOpen with no setup string, so map, mode and task stay 0.
    ///</summary>
    public class DungeonOpen1 : DungeonOpen
    {
        public DungeonOpen1()
            : base("")
        {
        }
    }
}
