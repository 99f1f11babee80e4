/*
 * Each time the owner dodges, it sets the buff memory's skill to 9049 and has the caster cast it,
 * with no roll.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCPoisonbyDodge : DefaultBuff, IBuffWrapper
    {
        public MCPoisonbyDodge(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        /// <summary>
        /// This does nothing; the buff works only through onApply.
        /// </summary>
        public void onUpdate(float deltaTime)
        {
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    MCPbyD();
                    break;
                default:
                    break;
            }
        }

        public void MCPbyD()
        {
            // The skill id must be set before BuffCastSkill so the cast uses it.
            buff.Memory.SkillId = 9049;
            buff.Caster.BuffCastSkill(buff);
        }
    }
}
