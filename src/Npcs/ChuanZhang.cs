using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_ChuanZhang, ChuanZhang.xml
    ///</summary>
    public class ChuanZhang: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        /// <summary>
        /// Clicking opens the quest info dialog with argument 1; nothing happens when no player is
        /// passed.
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 1, 0);
            }
        }
    }
}
