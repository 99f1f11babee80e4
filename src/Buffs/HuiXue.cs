/*
 * Heals the owner by the buff's Damage on each update while CAL_HP is below PRO_MAX_HP, and
 * reports each heal with the owner as both source and target. Once keepTime reaches durationTime,
 * the buff is removed.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuiXue:DefaultBuff,IBuffWrapper
    {
        public HuiXue(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public  void onUpdate(float deltaTime)
        {

            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                int MaxHp=owner.Nature.PRO_MAX_HP;
                if (owner.Nature.CAL_HP < MaxHp) 
                {
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, ((int)(buff.Damage)), buff.Id);
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }

        }
    }
}
