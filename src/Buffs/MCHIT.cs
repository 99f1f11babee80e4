/*
 * Adds the level's ParamList value to the owner's hit ratio twice, once under the physical name
 * and once under the magical name, when the buff starts, and subtracts both stored amounts when it
 * ends.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHIT : DefaultBuff,IBuffWrapper
    {

       
        private double PhyHIT = 0;
        private double  MgcHIT = 0;


        public MCHIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            // LevelLast is 1-based, so level 2 reads ParamList[1].
            int i = buff.LevelLast - 1;


            PhyHIT = list[i];
            MgcHIT = list[i];
            owner.Nature.EFF_HIT_RATIO = owner.Nature.EFF_HIT_RATIO + (int)PhyHIT;
            owner.Nature.EFF_HIT_RATIO = owner.Nature.EFF_HIT_RATIO + (int)MgcHIT;
        }
        public void onRemove()
        {
            // Uses the stored values, so removal matches what onFirst added.
            owner.Nature.EFF_HIT_RATIO = owner.Nature.EFF_HIT_RATIO - (int)PhyHIT;
            owner.Nature.EFF_HIT_RATIO = owner.Nature.EFF_HIT_RATIO - (int)MgcHIT;
        }
    }
}
