/*
 * Waits for a monster within the skill's cast range, then casts the buff's stored skill at it
 * through the caster and ends the buff. If the caster moves, or durationTime passes with no
 * monster found, it instead casts a fallback skill chosen in onFirst, at a position computed
 * there. onFirst sets the fallback, position, start point and range that onUpdate reads.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ZhaoHuan : DefaultBuff, IBuffWrapper
    {
        int kuiLeiSkillId;
        int range;                          //技能攻击范围
        Vec2 position;
        public ZhaoHuan(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onFirst()
        {
            // Only 31253 and 31050 map to a fallback; for any other number kuiLeiSkillId keeps its
            // default.
            if (buff.BuffCastSkillNum == 31253)
            {
                kuiLeiSkillId = 31251;
            }
            if (buff.BuffCastSkillNum == 31050)
            {
                kuiLeiSkillId = 31051;
            }
            firstX = buff.Caster.Position.X;
            firstY = buff.Caster.Position.Y;
            position = buff.Caster.GetNewInputPosition(buff.Caster.Position, buff.Caster, 1, true, false);
            ISkill skill = buff.Caster.GetSkillInfo(buff.BuffCastSkillNum);
            range = skill.GetInt("CastRange");
        }
        public void onUpdate(float deltaTime)
        {
            if (firstX != buff.Caster.Position.X || firstY != buff.Caster.Position.Y)
            {
                //有时会被眩晕 所以Buff里的猎犬召唤在这里完成
                SetMemoryInfo(kuiLeiSkillId, position, buff.BuffCastSkillTargetID);
                buff.Caster.BuffCastSkill(buff);
                owner.BuffRemove(buff);
                return;
            }
            elaspedTime += deltaTime;
            // The search runs once per whole second of accumulated time, not per tick. A check
            // with no monster in range does nothing and waits for the next one.
            if (elaspedTime >= 1)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                    //如果技能施放范围内有敌人就调整  设置 的位置，然后技能知道释放范围内的敌人 并且 猎犬锁定该敌人
                    IFieldObject target = owner.GetNearestFieldObjectInRange(buff.BuffCastSkillInput, range, TYPE.MONSTER);
                    if (target != null)
                    {
                        SetMemoryInfo(buff.BuffCastSkillNum, buff.Caster.Position, target.Instance_id);
                        buff.Caster.BuffCastSkill(buff);
                        owner.BuffRemove(buff);

                        // For 31253 a second cast, 31250, follows at the same target after the
                        // removal call, reusing the buff with new memory info.
                        if (buff.BuffCastSkillNum == 31253)
                        {
                            SetMemoryInfo(31250, buff.Caster.Position, target.Instance_id);
                            buff.Caster.BuffCastSkill(buff);
                        }
                    }
                }
                else
                {
                    SetMemoryInfo(kuiLeiSkillId, position, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
            }
        }
    }
}
