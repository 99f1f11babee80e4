/*
 * Gives each NPC script deriving from it an onResponse that ignores every message.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class DefaultNpc
    {
        public void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat)
        {

        }

    }
}
