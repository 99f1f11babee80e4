/*
 * Stores the level's parameter as physical and magic pure-attack values when the buff starts.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCPureATK : DefaultBuff, IBuffWrapper
    {
        private double PhyPureATK;
        private double MgcPureATK;

        public MCPureATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            // Level 1 reads index 0, so ParamList needs at least LevelLast entries.
            int x = buff.LevelLast - 1;

            PhyPureATK = floatParams[x];
            MgcPureATK = floatParams[x];
        }

        public void onRemove()
        {
        }
    }
}
