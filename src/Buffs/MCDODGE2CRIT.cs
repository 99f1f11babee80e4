/*
 * Trades dodge for critical chance. onFirst lowers the dodge ratio by a cost that grows with the
 * level and raises the critical ratio by the level's ParamList entry. onRemove undoes both changes
 * with the stored values.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDODGE2CRIT : DefaultBuff, IBuffWrapper
    {
        private double CRIT = 0;
        private double DODGECost = 0;

        public MCDODGE2CRIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // ParamList[10] = 1 at level 2 gives -1 * 100 * 2 / 10 = -20, which is added to the
            // dodge ratio.
            DODGECost = -list[10] * 100 * buff.LevelLast / 10d;
            CRIT = list[i];
            owner.Nature.EFF_DODGE_RATIO = owner.Nature.EFF_DODGE_RATIO + (int)DODGECost;
            owner.Nature.EFF_CRIT_RATIO = owner.Nature.EFF_CRIT_RATIO + (int)CRIT;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DODGE_RATIO = owner.Nature.EFF_DODGE_RATIO - (int)DODGECost;
            owner.Nature.EFF_CRIT_RATIO = owner.Nature.EFF_CRIT_RATIO - (int)CRIT;
        }
    }
}
