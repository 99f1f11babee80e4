/*
 * Reads a dungeon map ID, mode and required task ID from a pipe-separated key:value string at
 * construction, then passes them to the NPC_DungeonOpen interaction on each player click.
 */
using System;
using System.Text;

using MasterServerLib;
using Util;
using DataProperty;
using System.Net.Sockets;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for NPC_DungeonOpen, DungeonOpen.xml
    ///</summary>
    public class DungeonOpen : DefaultNpc, MasterServerLib.Interface.INpcWrapper
    {
        private int mDungeonMapID = 0;
        private int mMode = 0;
        private int mTaskReq = 0;

        public DungeonOpen(string str)
        {
            // Example: "MapID:101|Mode:2|TaskID:7" sets 101, 2 and 7; empty segments are dropped,
            // unknown keys are skipped, and absent keys leave their field at 0.
            string[] strs = str.Split(new string[]{"|"} ,StringSplitOptions.RemoveEmptyEntries);
            string[] strs2;
            foreach (var i in strs)
            {
                // An entry with no value after its key, or a non-numeric value, throws here and
                // stops construction.
                strs2 = i.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (strs2[0] == "MapID")
                {
                    mDungeonMapID = int.Parse(strs2[1]);
                }
                else if (strs2[0] == "Mode")
                {
                    mMode = int.Parse(strs2[1]);
                }
                else if (strs2[0] == "TaskID")
                {
                    mTaskReq = int.Parse(strs2[1]);
                }
            }
        }

        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                npc.ZoneData.GetString("");
                // The task ID goes as the string argument; map ID and mode go as the two integers.
                pc.Interact(npc, "NPC_DungeonOpen", mTaskReq.ToString(), mDungeonMapID, mMode);
            }
        }
    }
}
