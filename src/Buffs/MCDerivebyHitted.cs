/*
 * Each time the owner is hit it rolls 0 to 100, and on 20 or less it sets the buff memory's skill
 * to 9046 and has the caster cast it.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDerivebyHitted : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyHitted(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                case "onHitted":
                    MCDrvByHed();
                    break;
                default:
                    break;
            }
        }

        public void MCDrvByHed()
        {
            double rate = Util.RAND.Range(0, 100);
            if (rate <= 20)
            {
                // The skill id must be set before BuffCastSkill so the cast uses it.
                buff.Memory.SkillId = 9046;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
