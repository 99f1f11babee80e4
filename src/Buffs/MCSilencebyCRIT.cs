/*
 * On each "onCritical" event, rolls RAND.Range(0, 100) and, when the roll is 20 or less, stores
 * skill 9044 in the buff's memory and has the caster cast it through BuffCastSkill.
 */
using System;
using Util;
using MasterServerLib.Interface;
using MasterServerLib.Skills;

namespace MasterServerLib.Buffs
{
    public class MCSilencebyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCSilencebyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onCritical": //规定调用函数的接口为onCritical
                    Silence();
                    break;
            }
        }

        public void Silence()
        {
            double random = Util.RAND.Range(0, 100);
            if (random <= 20)
            {
                // The skill id reaches BuffCastSkill through the buff's Memory, so it is set
                // first.
                buff.Memory.SkillId = 9044;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
