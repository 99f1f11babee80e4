/*
 * Holds the state and fallback hooks that the buff classes share. The constructor copies count,
 * tick and duration from the IBuff, and the hooks are either empty or timer-only. These methods
 * are not virtual, so a subclass method of the same name hides one here rather than overriding it.
 * A call through a DefaultBuff-typed reference runs these versions.
 */
using System;
using Util;

namespace MasterServerLib.Buffs
{
    public class DefaultBuff
    {
        public IBuff buff;
        public IFieldObject owner;

        public int counts;
        public double tick;
        public float durationTime;
        public int keepCounts;
        public float keepTime;
        public float elaspedTime;
        public float firstX;
        public float firstY;
        public bool isActivate=true;

        public DefaultBuff(IBuff buff,IFieldObject owner)
        {
            this.buff = buff;
            this.owner = owner;

            this.counts = buff.Split_Count;
            this.tick = buff.Split_Tick;
            this.durationTime = buff.DurationTime;
        }

        /// <summary>
        /// Fills buff.Memory with a skill id, an input position and a target id, always taking
        /// CasterId from buff.Caster. Callers store this just before calling BuffCastSkill.
        /// </summary>
        public void SetMemoryInfo(int skillId,Vec2 input,int targetId)
        {
            this.buff.Memory.SkillId = skillId;
            this.buff.Memory.InputX = input.X;
            this.buff.Memory.InputY = input.Y;
            this.buff.Memory.CasterId = buff.Caster.Instance_id;
            this.buff.Memory.TargetId = targetId;

        }

        public void ResetKeepTime()
        {
            this.keepTime = 0;
        }


        public void onFirst() { }

        public void onUpdate(float deltaTime)
        {
            if(keepTime<durationTime)
            {
                keepTime += deltaTime;
            }
            else
            {
                owner.BuffRemove(buff);
            }

        }

        public void onRemove() { }

        public void onApply(string name)
        {

        }
    }
}
