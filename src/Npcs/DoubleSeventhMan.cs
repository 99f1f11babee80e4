using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_DoubleSeventhMan, DoubleSeventhMan.xml
    ///</summary>
    public class DoubleSeventhMan: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        /// <summary>
        /// Clicking opens the DoubleSeventhMan event screen; nothing happens when no player is passed.
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "DoubleSeventhMan", "", 0, 0);
            }
        }
    }
}
