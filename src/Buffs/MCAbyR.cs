/*
 * A timed, stacking attack buff. Each stack adds the level's ParamList value to the attack ratio,
 * once under the physical name and once under the magical name. onUpdate advances the inherited
 * keepTime, applies only the stacks not yet counted, and asks the owner to remove the buff once
 * durationTime is reached. onRemove then takes back the bonus for every counted stack.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCAbyR : DefaultBuff, IBuffWrapper
    {
        private double PhyATK = 0;//物理攻击
        private double MgcATK = 0;//魔法攻击

        /// <summary>
        /// Number of stacks whose bonus is already in the attack ratio.
        /// </summary>
        private int tempCount = 0;

        public MCAbyR(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int i = buff.LevelLast - 1;
            PhyATK = list[i];
            MgcATK = list[i];
        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime = keepTime + deltaTime;
                if (tempCount < buff.StackCount)
                {
                    // Only the new stacks are added: going from 2 counted stacks to 5 adds 3 times
                    // the bonus. The int cast applies to the per-stack value before the
                    // multiplication.
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)PhyATK * (buff.StackCount - tempCount);
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)MgcATK * (buff.StackCount - tempCount);
                    tempCount = buff.StackCount;
                }
            }
            else
            {
                // onRemove relies on tempCount to undo exactly what was added.
                owner.BuffRemove(buff);
            }
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)PhyATK * tempCount;//物理攻击加成
            owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)MgcATK * tempCount;//魔法攻击加成
        }
    }
}
