/*
 * Raises the owner's critical multiple value by ten times the level's ParamList entry and lowers
 * it by the same stored amount when the buff is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCritMULTIPLE : DefaultBuff, IBuffWrapper
    {
        private double CritMULTIPLE = 0;

        public MCCritMULTIPLE(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // The factor 10 scales the table value, so an entry of 2.5 becomes 25 after the int
            // cast.
            CritMULTIPLE = list[i] * 10;
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE = owner.Nature.EFF_CRIT_MULTIPLE_VALUE + (int)CritMULTIPLE;
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE = owner.Nature.EFF_CRIT_MULTIPLE_VALUE - (int)CritMULTIPLE;
        }
    }
}
