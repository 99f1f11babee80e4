/*
 * Dodge-ratio buff that scales with stacks. It adds dodge twice per new stack while the duration
 * lasts, and removes the total for every applied stack on removal. When the duration runs out, the
 * buff calls for its own removal.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDbyD : DefaultBuff, IBuffWrapper
    {
        private double PhyDODGE;
        private double MgcDODGE;
        /// <summary>
        /// The number of stacks already counted, so each stack adds only once.
        /// </summary>
        private int tempCount;

        public MCDbyD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            PhyDODGE = floatParams[x];
            // This is the same value as PhyDODGE, so each stack adds twice the parameter.
            MgcDODGE = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                this.keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // A parameter of 10 and a rise from 1 to 4 stacks adds 30 twice.
                    owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE * (buff.StackCount - tempCount);
                    owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE * (buff.StackCount - tempCount);
                    // tempCount only grows, so fewer stacks change nothing until removal.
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
            // Uses tempCount, so the subtraction matches everything added across updates.
            owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE * tempCount;
            owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE * tempCount;
        }
    }
}
