/*
 * On each "onNormalHitting" event, stores skill id 9032 in the buff's memory and has the caster
 * cast it through BuffCastSkill with this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCFrostbitebyATK : DefaultBuff, IBuffWrapper
    {
        public MCFrostbitebyATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        /// <summary>
        /// Empty; the work happens only in onApply.
        /// </summary>
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting":
                    Frostbite();
                    break;
            }
        }
        public void Frostbite()
        {
            buff.Memory.SkillId = 9032;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
