/*
 * On each "onDodge" event, draws a random number from 0 to 100 and, when it is at most 50, has the
 * caster cast skill 9047 through this buff.
 */
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCDerivebyDodge : DefaultBuff, IBuffWrapper
    {
        public MCDerivebyDodge(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onUpdate(float deltaTime)
        {
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    MCDrvByD();
                    break;
            }
        }
        public void MCDrvByD()
        {
            // Draws above 50 leave the dodge without effect.
            double r = Util.RAND.Range(0, 100);
            if (r <= 50)
            {
                buff.Memory.SkillId = 9047;
                buff.Caster.BuffCastSkill(buff);
            }
        }
    }
}
