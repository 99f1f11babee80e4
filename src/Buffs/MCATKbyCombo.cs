/*
 * Listens for the "onNormalHitting" event and then has the buff's caster cast skill 9023 through
 * this buff, by storing the skill id in buff.Memory before calling BuffCastSkill.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyCombo : DefaultBuff, IBuffWrapper
    {
        public MCATKbyCombo(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        /// <summary>
        /// Empty; this buff acts only through events.
        /// </summary>
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting":
                    AbyC();
                    break;
            }
        }

        public void AbyC()
        {
            // The id is stored on the buff that is handed to BuffCastSkill, so it is set before
            // the call.
            buff.Memory.SkillId = 9023;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
