/*
 * Adds a level-selected amount, truncated to int, to the owner's EFF_DAMAGEOT_RATIO in onFirst and
 * subtracts it in onRemove; the skill formulas read this ratio per ten thousand as extra damage
 * taken.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCUDamageOT : DefaultBuff, IBuffWrapper
    {
        private double DRATIO;

        public MCUDamageOT(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onFirst()
        {
            List<float> list = buff.ParamList;
            // LevelLast is 1-based: level 1 reads ParamList[0].
            int level = buff.LevelLast - 1;
            DRATIO = list[level];
            owner.Nature.EFF_DAMAGEOT_RATIO = owner.Nature.EFF_DAMAGEOT_RATIO + (int)DRATIO;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DAMAGEOT_RATIO = owner.Nature.EFF_DAMAGEOT_RATIO - (int)DRATIO;
        }
    }
}
