/*
 * Flat attack buff that scales with stacks and with the owner's dodge. The per-stack amount is
 * fixed once from dodge when the buff starts. Each update within the duration adds attack for
 * newly gained stacks, and onRemove subtracts attack for all stacks applied.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCAbyD : DefaultBuff, IBuffWrapper
    {
        private double PhyATK;
        private double MgcATK;
        private int tempCount;
        public MCAbyD(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // The bracketed dodge term appears twice, so the amount is param/10000 times twice the
            // effective dodge: param 500, PRO_DODGE 100, ratio 0 and value 0 give 0.05 × 200 = 10.
            PhyATK = floatParams[x] / 10000d * (owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE +
                (owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE));
            // This uses the same formula, so both adds are equal.
            MgcATK = floatParams[x] / 10000d * (owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE +
                (owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE));
        }

        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                this.keepTime += deltaTime;

                if (tempCount < buff.StackCount)
                {
                    // The cast truncates each amount before it is multiplied by the stack gain.
                    owner.Nature.EFF_ATK_VALUE += (int)PhyATK * (buff.StackCount - tempCount);
                    owner.Nature.EFF_ATK_VALUE += (int)MgcATK * (buff.StackCount - tempCount);
                    // Later stacks are counted here, so onRemove knows the full amount to take
                    // off.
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
            // The subtraction uses the per-stack values from onFirst, so changes in dodge since
            // then do not unbalance it.
            owner.Nature.EFF_ATK_VALUE -= (int)PhyATK * tempCount;
            owner.Nature.EFF_ATK_VALUE -= (int)MgcATK * tempCount;
        }
    }
}
