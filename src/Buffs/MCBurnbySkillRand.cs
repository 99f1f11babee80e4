/*
 * On each skill hit it rolls 0 to 100, and on a roll of 50 or less it sets the buff memory's skill
 * to 9040 and has the caster cast it.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCBurnbySkillRand : DefaultBuff, IBuffWrapper
    {
        public MCBurnbySkillRand(IBuff buff, IFieldObject owner) : base(buff, owner)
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
                    Burn();
                    break;
                default:
                    break;
            }
        }

        public void Burn()
        {
            double rate = Util.RAND.Range(0, 100);
            if (rate <= 50)
            {
                // The skill id is set just before the cast so the cast uses it.
                buff.Memory.SkillId = 9040;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
