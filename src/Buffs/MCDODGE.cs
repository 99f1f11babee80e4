/*
 * Adds the level's ParamList value to the owner's dodge ratio once when the buff starts and
 * subtracts the same stored amount when it is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDODGE : DefaultBuff, IBuffWrapper
    {
        private double PhyDODGE = 0;
        private double MgcDODGE = 0;

        public MCDODGE(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            PhyDODGE = list[i];
            MgcDODGE = list[i];
            // Truncated to int here and in onRemove from the same stored double, so both changes
            // match.
            owner.Nature.EFF_DODGE_RATIO = owner.Nature.EFF_DODGE_RATIO + (int)PhyDODGE;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DODGE_RATIO = owner.Nature.EFF_DODGE_RATIO - (int)PhyDODGE;
        }
    }
}
