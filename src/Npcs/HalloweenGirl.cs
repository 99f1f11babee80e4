using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_HalloweenGirl, HalloweenGirl.xml
    ///</summary>
    public class HalloweenGirl: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        /// <summary>
        /// Clicking opens the HalloweenGirl event screen; nothing happens when no player is passed.
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "HalloweenGirl", "", 0, 0);
            }
        }
    }
}
