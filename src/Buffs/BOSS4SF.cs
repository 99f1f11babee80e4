/*
 * Delayed-cast buff: it saves the caster's position at the start, then each tick raises a count
 * and, once the count is full, casts the linked skill through the caster and removes itself. It
 * ends early if its skill breaks on skill lock and the owner is skill-locked, or breaks on
 * knock-fly and the caster has moved. onFirst must run before onUpdate so the start position is
 * set.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class BOSS4SF : DefaultBuff, IBuffWrapper
    {
        public BOSS4SF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public void onFirst()
        {
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
        }

        public void onUpdate(float deltaTime)
        {
            if (buff.Skill.NotSkillBreakType == 1 && owner.isNotSkill)
            {
                owner.BuffRemove(buff);
                return;
            }
            else if (buff.Skill.KnockFlyBreakType == 1 && (this.firstX != buff.Caster.Position.X || this.firstY != buff.Caster.Position.Y))
            {
                owner.BuffRemove(buff);
                return;
            }
            // Time builds up across frames, and one tick fires when it reaches tick.
            this.elaspedTime += deltaTime;
            if (this.elaspedTime >= this.tick)
            {
                if (this.keepTime < this.durationTime)
                {
                    // This adds the whole gap since the last tick, not just this frame's delta.
                    this.keepTime += this.elaspedTime;
                }
                else
                {
                    // Removal does not return here, so the count step below still runs on this
                    // tick.
                    owner.BuffRemove(buff);
                }
                // With counts 3, ticks one to three raise keepCounts to 3, and the fourth tick
                // casts.
                if (this.keepCounts < this.counts)
                {
                    this.keepCounts++;
                }
                else
                {
                    // The memory gets the set skill number, input and target before the caster
                    // casts.
                    this.SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                    owner.BuffRemove(buff);
                }
                this.elaspedTime = 0f;
            }
        }
    }
}
