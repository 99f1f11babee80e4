/*
 * Raises the owner's crit value while active and stacks attack and crit multiplier on each
 * critical hit, which arrives as onApply("onCritical"). onRemove takes back the crit bonus and all
 * stacks at once.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class CriticalAddATK : DefaultBuff, IBuffWrapper
    {
        public CriticalAddATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            owner.Nature.EFF_CRIT_VALUE += buff.Parameter;
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onCritical": 
                    onCriticalAfter();
                    break;
                default:
                    return;
            }
        }
        private void onCriticalAfter()
        {
            // Stacks keep growing while keepCounts is at most counts; the first critical after it
            // passes counts removes the buff instead of adding a stack.
            if (keepCounts > counts)
            {
                owner.BuffRemove(buff);
            }
            else
            {
                keepCounts++;
                owner.Nature.EFF_ATK_VALUE += (int)buff.ATK;
                owner.Nature.EFF_ATK_VALUE += (int)buff.ATK;
                owner.Nature.EFF_CRIT_MULTIPLE_VALUE += (int)buff.Damage;
            }
        }
        public void onRemove()
        {
            owner.Nature.EFF_CRIT_VALUE -= buff.Parameter;
            // The cast binds before the multiply, so each stack gives back (int)buff.ATK here,
            // once for each of the two per-stack additions in onCriticalAfter.
            owner.Nature.EFF_ATK_VALUE -= (int)buff.ATK*keepCounts;
            owner.Nature.EFF_ATK_VALUE -= (int)buff.ATK * keepCounts;
            owner.Nature.EFF_CRIT_MULTIPLE_VALUE -= (int)buff.Damage*keepCounts;
        }
    }
}
