/*
 * Crit-ratio buff that scales with stacks. Each update within the duration adds crit for stacks
 * gained since the last update, and onRemove takes off crit for every stack applied. The buff
 * removes itself when the duration runs out.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCbyC : DefaultBuff, IBuffWrapper
    {
        private double CRIT;
        /// <summary>
        /// The number of stacks already counted in EFF_CRIT_RATIO.
        /// </summary>
        private int tempCount;

        public MCCbyC(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            CRIT = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                this.keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // The cast comes before the multiply: parameter 15 and a rise from 0 to 2
                    // stacks adds 30.
                    owner.Nature.EFF_CRIT_RATIO += (int)CRIT * (buff.StackCount - tempCount);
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
            // This removes the full amount for tempCount stacks, which equals the sum of all
            // earlier adds.
            owner.Nature.EFF_CRIT_RATIO -= (int)CRIT * tempCount;
        }
    }
}
