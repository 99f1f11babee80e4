using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    ///<summary>
    ///Wrapper for the zone-move NPCs; args come from StringSplit.GetArgs, e.g. "1001,12.5,30,90".
    ///</summary>
    public class ZoneMove : DefaultNpc, INpcWrapper
    {
        private object[] args;

        public ZoneMove(object[] args)
        {
            this.args = args;
        }

        /// <summary>
        /// Moves the player to zone args[0] at x args[1], z args[2], facing args[3].
        /// </summary>
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                npc.MoveZone(pc, Convert.ToInt32(args[0]), Convert.ToDouble(args[1]), Convert.ToDouble(args[2]), Convert.ToInt32(args[3]));
            }
        }
    }
}
