/*
 * Deals Damage to the owner on every update as an event from the caster until keepTime reaches
 * durationTime, then removes itself. For skill 21340 it also heals the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ZhongDu:DefaultBuff,IBuffWrapper
    {
        public ZhongDu(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public  void onUpdate(float deltaTime)
        {

            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                int damage = ((int)(buff.Damage));
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id,damage, buff.Id);
                if (buff.Skill.Id == 21340)
                {
                    int MaxHp = buff.Caster.Nature.PRO_MAX_HP;
                    if (buff.Caster.Nature.CAL_HP < MaxHp)
                    {
                        // The caster is healed by 20% of the damage, truncated, and only while its
                        // CAL_HP is below PRO_MAX_HP. Damage 37 heals 7.
                        damage = (int)(0.2 * damage);
                        buff.Caster.AddHP(damage);
                        buff.Caster.CreatPKSAddHp(buff.Skill.Id, buff.Caster.Instance_id, buff.Caster.Instance_id, damage, 154);
                    }
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }

        }
    }
}
