/*
 * Answers a player's click on this NPC by opening the NPC_QuestInfo interaction with 18 as its
 * integer argument.
 */
using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_HengLi, HengLi.xml
    ///</summary>
    public class HengLi: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            // A click with no player does nothing.
            if (pc != null)
            {
                pc.Interact(npc, "NPC_QuestInfo", "", 18, 0);
            }
        }
    }
}
