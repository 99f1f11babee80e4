/*
 * Raises the owner's flat attack by twice the buff's damage when the buff starts. It then deals a
 * tenth of the owner's current HP, reduced by the buff owner's damage reduction. onRemove takes
 * the attack back off.
 */
using MasterServerLib.Interface;
using System;

namespace MasterServerLib.Buffs
{
    public class ReXue : DefaultBuff, IBuffWrapper
    {
        public ReXue(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {
        }

        public void onFirst()
        {
            // The amount is added twice, and onRemove subtracts it twice.
            owner.Nature.EFF_ATK_VALUE += (int)buff.Damage;
            owner.Nature.EFF_ATK_VALUE += (int)buff.Damage;
            // CAL_HP 900 gives 90 before the reduction below.
            double damage = Math.Floor(owner.Nature.CAL_HP * 0.1);
            // The ratio is in ten-thousandths: 2000 cuts the damage by 20%.
            damage = damage * (1 - buff.Owner.Nature.EFF_DDAMAGE_RATIO / 10000d) - buff.Owner.Nature.EFF_DDAMAGE_VALUE;
            // The caster's type and instance id fill both the first and the second type/id pair.
            owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, buff.Caster.type, buff.Caster.Instance_id, (int)damage, buff.Id);
        }

        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE -= (int)buff.Damage;
            owner.Nature.EFF_ATK_VALUE -= (int)buff.Damage;
        }
    }
}
