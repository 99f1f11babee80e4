using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_NewYearGirl, NewYearGirl.xml
    ///</summary>
    public class NewYearGirl: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        /// <summary>
        /// Clicking opens the NewYearGirl event screen; nothing happens when no player is passed.
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NewYearGirl", "", 0, 0);
            }
        }
    }
}
