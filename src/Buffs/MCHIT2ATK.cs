/*
 * Trades hit rate for attack: when the buff starts it lowers the hit ratio by an amount that grows
 * with level and raises the attack ratio by the level's parameter. onRemove reverses both with the
 * same stored values.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHIT2ATK : DefaultBuff, IBuffWrapper
    {
        private double PhyATK;
        private double MgcATK;
        private double HITCost;

        public MCHIT2ATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // Index 10 is fixed, so ParamList needs at least 11 entries. 0.5 at level 3 gives -0.5
            // × 100 × 3 / 10 = -15.
            HITCost = -floatParams[10] * 100 * buff.LevelLast / 10d;

            PhyATK = floatParams[x];
            MgcATK = floatParams[x];

            // The cost is applied twice, so the example above lowers EFF_HIT_RATIO by 30.
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_HIT_RATIO += (int)HITCost;
            owner.Nature.EFF_ATK_RATIO += (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO += (int)MgcATK;
        }

        public void onRemove()
        {
            // Subtracting the negative cost twice restores the hit ratio.
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_HIT_RATIO -= (int)HITCost;
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK;
        }
    }
}
