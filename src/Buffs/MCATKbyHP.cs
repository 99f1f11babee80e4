/*
 * Turns a share of the owner's max HP into a flat attack bonus. onFirst computes the amount once,
 * from max HP at that moment, and adds it under both the physical and magical names. onRemove
 * subtracts the same stored amounts, so later changes to max HP do not alter what is removed.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyHP : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;
        private double MgcATK = 0;

        public MCATKbyHP(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            int hp = owner.Nature.PRO_MAX_HP;
            // ParamList is in units of 1/10000: an entry of 500 with max HP 20000 gives 500 /
            // 10000 * 20000 = 1000 attack.
            PhyATK = (list[i]) / 10000d * hp;
            MgcATK = (list[i]) / 10000d * hp;
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE + (int)PhyATK;//物理攻击加成
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE + (int)MgcATK;//魔法攻击加成
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE - (int)PhyATK;//物理攻击加成
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE - (int)MgcATK;//魔法攻击加成
        }

    }
}
