/*
 * Trades hit rate for crit: when it starts it lowers the hit ratio by a level-scaled cost, applied
 * twice, and raises the crit ratio by the level's parameter. onRemove reverses both.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHIT2CRIT : DefaultBuff, IBuffWrapper
    {
        private double CRIT;
        private double HITCost;

        public MCHIT2CRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // This reads the fixed index 10, so ParamList needs at least 11 entries. 1.0 at level
            // 2 gives -20.
            HITCost = -floatParams[10] * 100 * buff.LevelLast / 10d;

            CRIT = floatParams[x];

            // The cost goes in twice: -20 becomes -40 on EFF_HIT_RATIO.
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
        }

        public void onRemove()
        {
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
        }
    }
}
