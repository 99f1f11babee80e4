/*
 * Casts a stored skill through the caster again and again: once on first apply, then once per
 * tick, until counts casts are done or durationTime has passed, whichever comes first. Each cast
 * reuses the buff's saved skill number, input position and target id.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class LianYuZhiHuo : DefaultBuff, IBuffWrapper
    {
        public LianYuZhiHuo(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            keepCounts++;
            SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
            buff.Caster.BuffCastSkill(buff);
        }
        public void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                    return;
                }
                // If keepCounts starts at 0, counts 3 gives casts at onFirst and on the first two
                // ticks, and the third tick removes the buff.
                if (keepCounts < counts)
                {
                    keepCounts++;
                    SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
            }
        }
    }
}
