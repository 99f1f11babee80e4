/*
 * On each "onDodge" event, stores skill id 9026 in the buff's memory and has the caster cast it
 * through BuffCastSkill with this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDODGEbyDODGE : DefaultBuff, IBuffWrapper
    {
        public MCDODGEbyDODGE(IBuff buff, IFieldObject owner) : base(buff, owner) { }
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
                case "onDodge":
                    DbyD();
                    break;
            }
        }
        public void DbyD()
        {
            buff.Memory.SkillId = 9026;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
