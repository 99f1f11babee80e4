/*
 * Reflects fixed damage to whoever last attacked the owner. The amount is computed once at start
 * from the owner's effective defense and reduced by the current target's damage reduction. It is
 * then sent after each hit or skill that did damage.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCRehitByDEFSingle : DefaultBuff, IBuffWrapper
    {
        private double Damage;

        public MCRehitByDEFSingle(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;
            // The bracketed term is repeated, so tempDEF is twice the effective defense,
            // truncated: PRO_DEF 200, ratio 0 and value 0 give 400.
            int tempDEF = (int)(owner.Nature.PRO_DEF * (1d + owner.Nature.EFF_DEF_RATIO) + owner.Nature.EFF_DEF_VALUE +
                                (owner.Nature.PRO_DEF * (1d + owner.Nature.EFF_DEF_RATIO) + owner.Nature.EFF_DEF_VALUE));
            // param 1000 and tempDEF 400 give 40. A target ratio of 2000 and flat value 5 then
            // give 40 × 0.8 − 5 = 27.
            Damage = floatParams[x] / 10000d * tempDEF;

            IFieldObject target = owner.GetTarget();
            // With no target at start, the unreduced amount is kept for the whole buff.
            if (target != null)
            {
                // The ratio is in ten-thousandths, as in MCRehitByHPSingle.
                Damage = Damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            }
        }

        public void onUpdate(float deltaTime)
        {
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onSkill_After":
                    onSkillAfter();
                    break;
                case "onHit_After":
                    onHitAfter();
                    break;
            }
        }

        public void onHitAfter()
        {
            // The reflect goes out only if the last hit recorded positive HIT_DAMAGE.
            if (owner.GetInt("HIT_DAMAGE") > 0)
            {
                // The owner is the source and its stored attacker is the receiver; the amount is
                // truncated to an int.
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id);
            }
        }

        public void onSkillAfter()
        {
            // The same rule as onHitAfter, using SKILL_DAMAGE.
            if (owner.GetInt("SKILL_DAMAGE") > 0)
            {
                owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id);
            }
        }
    }
}
