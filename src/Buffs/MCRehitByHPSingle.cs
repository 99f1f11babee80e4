/*
 * Reflects damage based on the owner's max HP to its stored attacker after each hit or skill that
 * did damage. The amount is fixed at start and cut by the current target's percentage and flat
 * damage reduction.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCRehitByHPSingle : DefaultBuff, IBuffWrapper
    {
        private double Damage;

        public MCRehitByHPSingle(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;
            // This uses base PRO_MAX_HP, not doubled and not current HP.
            int tempHP = owner.Nature.PRO_MAX_HP;
            // param 500 and max HP 4000 give 200.
            Damage = floatParams[x] / 10000d * tempHP;

            IFieldObject target = owner.GetTarget();
            if (target != null)
            {
                // A target ratio of 1000 and value 10 turn 200 into 200 × 0.9 − 10 = 170. There is
                // no lower bound, so a large flat value can push it to zero or below.
                Damage = Damage * (1d - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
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
