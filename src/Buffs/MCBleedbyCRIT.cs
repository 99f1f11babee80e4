/*
 * On each "onCritical" event, stores skill id 9045 in the buff's memory and has the caster cast it
 * through BuffCastSkill with this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCBleedbyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCBleedbyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        /// <summary>
        /// Empty; this buff reacts only to events.
        /// </summary>
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onCritical":
                    Bleed();
                    break;
            }
        }
        public void Bleed()
        {
            buff.Memory.SkillId = 9045;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
