/*
 * On each critical hit it rolls 0 to 100, and on 50 or less it sets the buff memory's skill to
 * 9042 and has the caster cast it.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDerivebyCRIT : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyCRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                case "onCritical":
                    MCDrvByC();
                    break;
                default:
                    break;
            }
        }

        public void MCDrvByC()
        {
            double rate = Util.RAND.Range(0, 100);
            if (rate <= 50)
            {
                // The skill id must be set before BuffCastSkill so the cast uses it.
                buff.Memory.SkillId = 9042;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
