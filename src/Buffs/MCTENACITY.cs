/*
 * Raises the owner's tenacity ratio by the level's parameter when the buff starts and lowers it by
 * the same amount on removal.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCTENACITY : DefaultBuff, IBuffWrapper
    {
        private double TENACITY;
        public MCTENACITY(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            // Level 1 reads index 0, so ParamList needs at least LevelLast entries.
            int x = buff.LevelLast - 1;

            TENACITY = floatParams[x];

            // The value is truncated to an int, and onRemove takes off that same truncated amount.
            owner.Nature.EFF_TENACITY_RATIO += (int)TENACITY;
        }

        public void onRemove()
        {
            owner.Nature.EFF_TENACITY_RATIO -= (int)TENACITY;
        }
    }
}
