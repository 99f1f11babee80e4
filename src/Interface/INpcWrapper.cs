/*
 * Declares click and response callbacks for an NPC; NpcControl.Init chooses the implementation
 * that Handler returns.
 */
using Util;

namespace MasterServerLib.Interface
{
    public interface INpcWrapper
    {
        void onClick(INPC npc, IPlayerChar pc);
        void onResponse(INPC npc, IPlayerChar pc, string message, string argString, int argInt, float argFloat);
    }
}
