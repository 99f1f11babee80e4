/*
 * On each "onHitted" event, rolls RAND.Range(0, 100) and, when the roll is 30 or less, stores
 * skill 9037 in the buff's memory and has the caster cast it through BuffCastSkill.
 */
using System;
using Util;
using MasterServerLib.Interface;
using MasterServerLib.Skills;

namespace MasterServerLib.Buffs
{
    public class MCRehitByDEF : DefaultBuff, IBuffWrapper
    {
        public MCRehitByDEF(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onHitted": //规定调用函数的接口为onHitted
                    MCRhitByHed();
                    break;
            }
        }

        public void MCRhitByHed()
        {
            double random = Util.RAND.Range(0, 100);
            if (random <= 30)
            {
                // The skill id reaches BuffCastSkill through the buff's Memory, so it is set
                // first.
                buff.Memory.SkillId = 9037;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
