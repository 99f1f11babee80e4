/*
 * Sells teleports: a click shows a chat line and the Warp interaction and registers onResponse as
 * the reply handler, which charges the chosen destination's gold cost and then moves the player
 * there.
 */
using System.Collections.Generic;

using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_Transmitter, Transmitter.xml
    ///</summary>
    public class Transmitter: MasterServerLib.Interface.INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                pc.Interact(npc, "NPC_Comment", "Chat", 0, 0);
                pc.Interact("Warp", "", 0, 0);
                // The reply handler is given as the method name string, keyed by this NPC's
                // instance name.
                pc.InteractResponser(npc.InstanceName, "onResponse", npc);
            }
        
        }


        public void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat)
        {
            // argInt selects which WARP entry of the NPC's data is used; cost, zone, position and
            // angle all come from that entry.
            Data npcData = npc.GetData("WARP", argInt);
            int requireGold = npcData.GetInt("Gold");
            int newZoneID = npcData.GetInt("TargetZone");
            float newZoneX = npcData.GetFloat("TargetX");
            float newZoneZ = npcData.GetFloat("TargetZ");
            int newAngle = npcData.GetInt("TargetAngle");

            int myGold = pc.GetGold();
            // Equal gold suffices: with 100 gold and a cost of 100 the warp goes ahead; with 80
            // the player gets NOTENOUGH_GOLD.
            if (myGold >= requireGold)
            { 
                List<int[]> decrRewards = new List<int[]>();
                // The cost is charged as one reward entry of type 3 with a negated amount, e.g.
                // {3, -100}.
                decrRewards.Add(new int[] {3,-requireGold});
                pc.AddRewards(decrRewards, 1, true);
                npc.MoveZone(pc, newZoneID, newZoneX, newZoneZ, newAngle);
            }
            else
            {
                pc.Interact(npc, "MessageLine", "NOTENOUGH_GOLD", 0, 0);
            }
        }
    }
}
