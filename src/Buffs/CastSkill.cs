/*
 * Wraps a buff that makes its caster cast a skill again and again. onFirst records the caster's
 * start position and, for one skill, adds a crit bonus. onUpdate counts ticks and casts until the
 * count or duration runs out or a break rule fires. onRemove takes that bonus back off and resets
 * a skill icon.
 */
using MasterServerLib;
using Util;
using MasterServerLib.Interface;
namespace MasterServerLib.Buffs
{
    //动态更改技能效果类buff包括：施放技能，动态改变技能
    public class CastSkill :DefaultBuff, IBuffWrapper
    {
        public CastSkill(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }
        public void onFirst()
        {
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;

            //添加暴击率技能处理
            if (buff.Skill.Id == 1115)
            {
                // Adds the buff's Damage, truncated to int, to crit value, and adds 500 to crit
                // multiple. onRemove subtracts the same amounts, so the two balance only if Damage
                // is unchanged in between; for example, 12.7 adds 12 and later removes 12.
                buff.Caster.Nature.EFF_CRIT_VALUE = buff.Caster.Nature.EFF_CRIT_VALUE + (int)buff.Damage;
                buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE = buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE + 500;
            }

        }

        public void onUpdate(float deltaTime)
        {
          
            //非技能释放打断技能 或 玩家被击退时移动打断技能
            if ((buff.Skill.NotSkillBreakType == 1 && owner.isNotSkill) ||
                ((buff.Skill.KnockFlyBreakType == 1) && ((firstX != buff.Caster.Position.X) || (firstY != buff.Caster.Position.Y))))
            {
                owner.BuffRemove(buff);
                return;
            }

            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    // Adds the whole interval since the last tick, not deltaTime. Duration is
                    // checked before the add, so removal comes on the tick after keepTime reaches
                    // durationTime.
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                    return;
                }
                //如果施放次数未达到
                if (keepCounts < counts )
                {
                    keepCounts++;


                   SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);

                    buff.Caster.BuffCastSkill(buff);
                }
                else
                {
                    //如果施放次数达到则移除状态
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0.0f;
            }
        }

        public void onRemove()
        {
            //动态改变技能的移除处理
            if (buff.Skill.Id == 3134)
            {
                buff.Caster.ChangeSkillIcon(31342, buff.Caster.Uid);
            }
            //添加暴击率技能移除处理
            if (buff.Skill.Id == 1115)
            {
                buff.Caster.Nature.EFF_CRIT_VALUE = buff.Caster.Nature.EFF_CRIT_VALUE - (int)buff.Damage;
                buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE = buff.Caster.Nature.EFF_CRIT_MULTIPLE_VALUE - 500;
            }
        }

    }
}
