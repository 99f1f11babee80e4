/*
 * On first apply, dispels the owner's buffs, grants debuff immunity for the buff's duration and
 * records the caster's position. Then, once per tick, it heals the caster until counts heals or
 * durationTime run out. It ends early if the skill's NotSkillBreakType is 1 and owner.isNotSkill
 * is set, or if KnockFlyBreakType is 1 and the caster has left the recorded spot.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class YanMoJiangLin : DefaultBuff, IBuffWrapper
    {
        public YanMoJiangLin(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        public void onFirst()
        {
            owner.Dissipate(999, true);   //驱散所有增益
            owner.SetImmunityDebuff(buff.DurationTime);       //设置免疫负面状态时间
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
        }
        public void onUpdate(float deltaTime)
        {
            if (buff.Skill.NotSkillBreakType == 1 && owner.isNotSkill)      //释放技能会移除
            {
                owner.BuffRemove(buff);
                return;
            }
            else if (buff.Skill.KnockFlyBreakType == 1 && (firstX != buff.Caster.Position.X || firstY != buff.Caster.Position.Y))      //击飞会移除
            {
                owner.BuffRemove(buff);
                return;
            }
            // Both break checks run on every update, before any time is counted. Positions are
            // compared exactly, so any movement of the caster ends the buff.
            elaspedTime += deltaTime;
            if (elaspedTime >= tick)
            {
                // keepTime only grows on ticks, by the whole time built up since the last tick.
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                }
                else
                {
                    owner.BuffRemove(buff);
                    return;
                }
                if (keepCounts < counts)
                {
                    // A count is used even when the caster is at full health and no heal is given.
                    // The heal rounds up, so Damage 12.3 heals 13.
                    keepCounts++;
                    int max_HP = buff.Caster.Nature.PRO_MAX_HP;
                    if (buff.Caster.Nature.CAL_HP < max_HP)
                    {
                        int heal = (int)Math.Ceiling(buff.Damage);
                        buff.Caster.AddHP(heal);
                        buff.Caster.CreatPKSAddHp(buff.Skill.Id, buff.Caster.Instance_id, buff.Caster.Instance_id, heal, buff.Id);
                    }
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
