/*
 * Adds the level's ParamList value to the owner's defence ratio twice, once under the physical
 * name and once under the magical name, when the buff starts. Both stored amounts are subtracted
 * when it ends, and level n reads ParamList[n - 1].
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDEF : DefaultBuff, IBuffWrapper
    {
        private double PhyDEF = 0;
        private double MgcDEF = 0;

        public MCDEF(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            PhyDEF = list[i];
            MgcDEF = list[i];
            // Each addition here has a matching subtraction of the same field in onRemove.
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)MgcDEF;

        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)MgcDEF;
        }
    }
}
