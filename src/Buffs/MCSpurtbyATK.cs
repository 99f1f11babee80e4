using System;
using Util;
using MasterServerLib.Interface;
using MasterServerLib.Skills;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// Passive that casts skill 9034 through the caster on every normal hit, with no chance roll.
    /// </summary>
    public class MCSpurtbyATK : DefaultBuff, IBuffWrapper
    {
        public MCSpurtbyATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }


        public void onUpdate(float deltaTime)
        {

        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting": //规定调用函数的接口为onNormalHitting
                    Spurt();
                    break;
            }
        }

        public void Spurt()
        {
            // SkillId must be set before BuffCastSkill, which reads it from the buff's Memory.
            buff.Memory.SkillId = 9034;
            buff.Caster.BuffCastSkill(buff);
        }

    }
}
