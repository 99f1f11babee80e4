/*
 * Trades defence for attack. onFirst lowers the defence ratio by a cost that grows with the level
 * and raises the attack ratio by the level's ParamList entry under both names. onRemove reverses
 * every change using the stored values.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDEF2ATK : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;
        private double MgcATK = 0;
        private double DEFCost = 0;

        public MCDEF2ATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            // ParamList holds floats, so this division is done in floating point. ParamList[10] =
            // 0.3 at level 5 gives -0.3 * 100 * 5 / 10 = -15, and the list needs at least 11
            // entries.
            DEFCost = -list[10] * 100 * buff.LevelLast / 10;
            PhyATK = list[i];
            MgcATK = list[i];
            // The cost is applied twice here and removed twice in onRemove, so the two stay
            // balanced.
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)DEFCost;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO + (int)DEFCost;

            // The attack gain comes from the level's entry, read under both names.
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)MgcATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)DEFCost;
            owner.Nature.EFF_DEF_RATIO = owner.Nature.EFF_DEF_RATIO - (int)DEFCost;
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)PhyATK;
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)MgcATK;
        }
    }
}
