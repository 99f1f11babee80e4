/*
 * Adds a level-selected amount, truncated to int, to the owner's EFF_CUREBK_RATIO when the buff
 * starts, and subtracts the same stored amount on removal, so the two calls cancel.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCureByKill : DefaultBuff, IBuffWrapper
    {
        private double Ratio;//额外获得的击杀恢复效果比率

        public MCCureByKill(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onFirst()
        {
            List<float> list = buff.ParamList;
            // LevelLast is 1-based: level 1 reads ParamList[0].
            int level = buff.LevelLast - 1;
            Ratio = list[level];
            owner.Nature.EFF_CUREBK_RATIO = owner.Nature.EFF_CUREBK_RATIO + (int)Ratio;
        }

        public void onRemove()
        {
            owner.Nature.EFF_CUREBK_RATIO = owner.Nature.EFF_CUREBK_RATIO - (int)Ratio;
        }
    }
}
