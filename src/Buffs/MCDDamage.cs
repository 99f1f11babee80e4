/*
 * Adds a level-selected amount, truncated to int, to the owner's EFF_DDAMAGE_RATIO in onFirst and
 * subtracts the stored DRATIO in onRemove; the skill formulas read this ratio per ten thousand as
 * damage reduction.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDDamage : DefaultBuff, IBuffWrapper
    {
        private double DRATIO;

        public MCDDamage(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int level = buff.LevelLast - 1;
            DRATIO = list[level];
            owner.Nature.EFF_DDAMAGE_RATIO = owner.Nature.EFF_DDAMAGE_RATIO + (int)DRATIO;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DDAMAGE_RATIO = owner.Nature.EFF_DDAMAGE_RATIO - (int)DRATIO;
        }
    }
}
