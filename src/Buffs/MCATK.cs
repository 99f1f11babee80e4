/*
 * Adds a level-dependent bonus to the owner's attack ratio when the buff starts and subtracts it
 * when the buff ends. The ParamList entry for the level is added twice, once under the physical
 * name and once under the magical name, and onRemove subtracts both.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATK : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;//物理攻击
        private double MgcATK = 0;//魔法攻击
        public MCATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            // LevelLast is 1-based, so level 3 reads ParamList[2].
            int i = buff.LevelLast - 1;
            PhyATK = list[i];
            MgcATK = list[i];
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)PhyATK;//物理攻击加成
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)MgcATK;//魔法攻击加成
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)PhyATK;//物理攻击加成
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)MgcATK;//魔法攻击加成
        }
    }
}
