// Stand-in for the game server: a player with gold; messages for the client go to the log.
using System.Collections.Generic;
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class PlayerChar : FieldObject, IPlayerChar
    {
        public int Gold;
        public int Diamond;

        public PlayerChar()
        {
            type = TYPE.玩家;
        }

        public string JobID { get; set; }
        public DataList PlayerProperty { get; set; } = new DataList();

        public int GetGold() { return Gold; }
        public int GetDiamond() { return Diamond; }

        /// <summary>
        /// Reward type 3 is gold; a negative amount takes it away.
        /// </summary>
        public List<int[]> AddRewards(List<int[]> rewards, int infoType = 1, bool isSendEmail = true)
        {
            foreach (int[] reward in rewards)
            {
                if (reward[0] == 3) Gold += reward[1];
            }
            return rewards;
        }

        public void Interact(IFieldObject sender, string message, string argString, int argInt, float argFloat = 0)
        {
            Write("Interact from {0}: {1} \"{2}\" {3} {4}", sender, message, argString, argInt, argFloat);
        }

        public void Interact(string message, string argString, int argInt, float argFloat)
        {
            Write("Interact: {0} \"{1}\" {2} {3}", message, argString, argInt, argFloat);
        }

        public void InteractResponser(string instance_name, string funcName, IFieldObject responser)
        {
            Write("InteractResponser {0}.{1} {2}", instance_name, funcName, responser);
        }

        public void BindPcItemNatures() { }
    }
}
