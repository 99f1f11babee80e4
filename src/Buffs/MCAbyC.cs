/*
 * Attack-ratio buff that scales with stacks: each update within the duration adds the bonus for
 * any stacks gained since the last update, and onRemove subtracts the bonus for all stacks it
 * applied. When the duration runs out the buff removes itself.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCAbyC : DefaultBuff, IBuffWrapper
    {
        private double PhyATK;
        private double MgcATK;
        /// <summary>
        /// Counts the stacks already counted in the ratio, so each stack is added once.
        /// </summary>
        private int tempCount;
        public MCAbyC(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            PhyATK = floatParams[x];
            MgcATK = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                this.keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // The cast to int comes before the multiply: a parameter of 20 and a rise from
                    // 1 to 3 stacks adds 40 twice, 80 in total.
                    owner.Nature.EFF_ATK_RATIO += (int)PhyATK * (buff.StackCount - tempCount);
                    owner.Nature.EFF_ATK_RATIO += (int)MgcATK * (buff.StackCount - tempCount);
                    // tempCount only grows, so a drop in StackCount changes nothing until removal.
                    tempCount = buff.StackCount;
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }

        public void onRemove()
        {
            // With 3 stacks and a parameter of 20, this takes off 60 twice, matching everything
            // added.
            owner.Nature.EFF_ATK_RATIO -= (int)PhyATK * tempCount;
            owner.Nature.EFF_ATK_RATIO -= (int)MgcATK * tempCount;
        }
    }
}
