/*
 * On each "onDodge" event, stores skill id 9027 in the buff's memory and has the caster cast it
 * through BuffCastSkill with this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyDODGE : DefaultBuff, IBuffWrapper
    {
        public MCATKbyDODGE(IBuff buff, IFieldObject owner) : base(buff, owner) { }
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
                case "onDodge":
                    MCAbyD();
                    break;
            }
        }
        public void MCAbyD()
        {
            buff.Memory.SkillId = 9027;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
