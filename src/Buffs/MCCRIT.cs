/*
 * Adds the level's ParamList value to the owner's critical ratio while the buff lasts and
 * subtracts the same stored amount in onRemove.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCRIT : DefaultBuff, IBuffWrapper
    {
        private double CRIT = 0;

        public MCCRIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // Stored so that onRemove subtracts exactly the value applied here; both sides
            // truncate it to int the same way.
            CRIT = list[i];
            owner.Nature.EFF_CRIT_RATIO = owner.Nature.EFF_CRIT_RATIO + (int)CRIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_RATIO = owner.Nature.EFF_CRIT_RATIO - (int)CRIT;
        }
    }
}
