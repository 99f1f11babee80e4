/*
 * On each skill hit it rolls 0 to 100, and on 30 or less it sets the buff memory's skill to 9039
 * and has the caster cast it.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDerivebySkillRand : DefaultBuff, IBuffWrapper
    {
        public MCDerivebySkillRand(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                case "onSkillHitting":
                    MCDrvByS();
                    break;
                default:
                    break;
            }
        }

        public void MCDrvByS()
        {
            double rate = Util.RAND.Range(0, 100);
            if (rate <= 30)
            {
                // The skill id must be set before BuffCastSkill so the cast uses it.
                buff.Memory.SkillId = 9039;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
