/*
 * On each "onCritical" event, stores skill id 9025 in the buff's memory and has the caster cast it
 * through BuffCastSkill with this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCRITbyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCCRITbyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner) { }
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
                case "onCritical":
                    CbyC();
                    break;
            }
        }
        public void CbyC()
        {
            buff.Memory.SkillId = 9025;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
