/*
 * Makes the caster cast a skill on every tick, up to counts casts, and ends early under two break
 * rules. onFirst records the caster's position. onUpdate removes the buff if the skill has
 * NotSkillBreakType 1 and owner.isNotSkill is true. It also removes the buff if the skill has
 * KnockFlyBreakType 1 and the caster has moved from the recorded spot. On removal, skill 3134
 * changes a skill icon on the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuoYanHuTi:DefaultBuff,IBuffWrapper
    {
        public HuoYanHuTi(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            this.firstX = this.buff.Caster.Position.X;
            this.firstY = this.buff.Caster.Position.Y;
        }

        public void onUpdate(float deltaTime)
        {
            if (this.buff.Skill.NotSkillBreakType == 1 && this.owner.isNotSkill)
            {
                this.owner.BuffRemove(this.buff);
                return;
            }
            else if (this.buff.Skill.KnockFlyBreakType == 1 && (this.firstX != this.buff.Caster.Position.X || this.firstY != this.buff.Caster.Position.Y))
            {
                this.owner.BuffRemove(this.buff);
                return;
            }

            this.elaspedTime += deltaTime;
            if (this.elaspedTime >= this.tick)
            {
                // The count check and the time check run on the same tick, so whichever limit is
                // met first ends the buff. With counts 2, the second cast is followed at once by
                // removal.
                if (this.keepCounts < this.counts)
                {
                    this.keepCounts++;
                    this.SetMemoryInfo(this.buff.BuffCastSkillNum, this.buff.BuffCastSkillInput, this.buff.BuffCastSkillTargetID);
                    this.buff.Caster.BuffCastSkill(this.buff);
                }

                if (this.keepCounts >= this.counts)
                {
                    this.owner.BuffRemove(this.buff);
                }

                if (this.keepTime < this.durationTime)
                {
                    this.keepTime += this.elaspedTime;
                }
                else
                {
                    this.owner.BuffRemove(this.buff);
                }

                this.elaspedTime = 0;                 

            }
        }

        public void onRemove()
        {
            if (buff.Skill.Id == 3134)
            {
                buff.Caster.ChangeSkillIcon(31342, buff.Caster.Uid);
            }
        }
    }
}
