/*
 * Trades attack for defence. onFirst lowers the attack ratio by a cost that grows with the level
 * and raises the defence ratio by the level's ParamList entry. onRemove reverses each change using
 * the stored values.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATK2DEF : DefaultBuff, IBuffWrapper
    {
        private double PhyDEF = 0;
        private double MgcDEF = 0;
        private double ATKCost = 0;

        public MCATK2DEF(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // ParamList[10] holds the cost factor, so the list needs at least 11 entries. With
            // ParamList[10] = 0.5 and LevelLast 4, the cost is -0.5 * 100 * 4 / 10 = -20, a
            // negative value added to the ratio.
            ATKCost = -list[10] * 100 * buff.LevelLast / 10d;
            PhyDEF = list[i];
            MgcDEF = list[i];
            // The cost is applied twice here and removed twice in onRemove, which keeps the pair
            // balanced.
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)ATKCost;
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)ATKCost;

            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)MgcDEF;

        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)ATKCost;
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)ATKCost;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)MgcDEF;
        }
    }
}
