/*
 * Trades tenacity for dodge: at start it lowers the tenacity ratio by a level-scaled cost and
 * raises the dodge ratio by twice the level's parameter. onRemove reverses both with the stored
 * values.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCTenacity2Dodge : DefaultBuff, IBuffWrapper
    {
        private double PhyDODGE;
        private double MgcDODGE;
        private double TenacityCost;

        public MCTenacity2Dodge(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // Index 10 is fixed. 0.4 at level 5 gives -0.4 × 100 × 5 / 10 = -20.
            TenacityCost = -floatParams[10] * 100 * buff.LevelLast / 10d;

            PhyDODGE = floatParams[x];
            MgcDODGE = floatParams[x];

            // The cost is applied once here, unlike the hit-cost buffs, which apply theirs twice.
            owner.Nature.EFF_TENACITY_RATIO += (int)TenacityCost;
            owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE;
            owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE;
        }

        public void onRemove()
        {
            // Subtracting the negative cost restores tenacity.
            owner.Nature.EFF_TENACITY_RATIO -= (int)TenacityCost;
            owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
            owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE;
        }
    }
}
