using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_MidAutumnMan, MidAutumnMan.xml
    ///</summary>
    public class MidAutumnMan: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        /// <summary>
        /// Clicking opens the MidAutumnMan event screen; nothing happens when no player is passed.
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "MidAutumnMan", "", 0, 0);
            }
        }
    }
}
