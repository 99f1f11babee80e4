/*
 * Raises the owner's PRO_ATK when the buff starts and deals damage equal to a tenth of the owner's
 * current HP. After each attack it casts the linked skill at the caster's current target. Removal
 * takes the attack bonus back off.
 */
using MasterServerLib.Interface;
using System;

namespace MasterServerLib.Buffs
{
    public class DingShenReXue : DefaultBuff, IBuffWrapper
    {
        public DingShenReXue(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
        }

        public void onFirst()
        {
            // The amount is added twice, and onRemove subtracts it twice, so the two must stay
            // matched.
            owner.Nature.PRO_ATK += (int)buff.Damage;
            owner.Nature.PRO_ATK += (int)buff.Damage;
            // CAL_HP 1234 gives floor(123.4) = 123.
            double damage = Math.Floor(owner.Nature.CAL_HP * 0.1);
            owner.CreatPKS(buff.Skill.Id, buff.Caster.AttackerType, buff.Caster.Attacker_Id, buff.Caster.type, buff.Caster.Instance_id, (int)damage, buff.Id);
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onAttack_After":
                    onAttackAfter();
                    break;
            }
        }

        public void onAttackAfter()
        {
            // The target is read at each attack, so it follows the caster's current TargetId.
            SetMemoryInfo(buff.BuffCastSkillNum, buff.BuffCastSkillInput, buff.Caster.TargetId);
            buff.Caster.BuffCastSkill(buff);
        }

        public void onRemove()
        {
            owner.Nature.PRO_ATK -= (int)buff.Damage;
            owner.Nature.PRO_ATK -= (int)buff.Damage;
        }
    }
}
