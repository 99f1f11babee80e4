/*
 * Answers a player's click on this NPC by opening the SantaClaus interaction, with an empty string
 * and both integer arguments 0.
 */
using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_ShengDan, ShengDan.xml
    ///</summary>
    public class ShengDan: DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            // A click with no player does nothing.
            if (pc != null)
            {
                pc.Interact(npc, "SantaClaus", "", 0, 0);
            }
        }
    }
}
