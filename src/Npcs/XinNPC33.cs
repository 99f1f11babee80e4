/*
 * A click with a player calls the player's Interact for NPC_QuestInfo with empty text and 33, as
 * XinNPC331 does; null does nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Npcs
{
    public class XinNPC33 : DefaultNpc, INpcWrapper
    {
        public void onClick(INPC npc, IPlayerChar pc)
        {
            if (pc != null)
            {
                // 33 is the quest-info id this NPC shows.
                pc.Interact(npc, "NPC_QuestInfo", "", 33);
            }
        }
    }
}
