/*
 * Deals the buff's Damage, truncated to int, to the owner on every update as an event from the
 * caster. Once keepTime reaches durationTime, the buff removes itself.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class LiuXue:DefaultBuff,IBuffWrapper
    {
        public LiuXue(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public  void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, owner.type, owner.Instance_id, ((int)(buff.Damage)), buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }

        }

    }
}
