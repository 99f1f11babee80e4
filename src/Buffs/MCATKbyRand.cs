/*
 * On each "onNormalHitting" event, draws a random number and, when it is at most 10, has the
 * caster cast skill 9024 through this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCATKbyRand : DefaultBuff, IBuffWrapper
    {

        public MCATKbyRand(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onNormalHitting":
                    AbyR();
                    break;
            }
        }
        public void AbyR()
        {
            // Only draws of 10 or less trigger the cast; every other hit does nothing.
            double r = Util.RAND.Range(0, 100);
            if (r <= 10)
            {
                buff.Memory.SkillId = 9024;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
