/*
 * While active, calls owner.CreatPKS on every update with the caster as source, the owner as
 * target and buff.Damage truncated to int. It removes the buff once keepTime reaches durationTime,
 * so the total follows the update rate.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ZhuoShao : DefaultBuff, IBuffWrapper
    {
        public ZhuoShao(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                owner.CreatPKS(buff.Skill.Id, buff.Caster.type, buff.Caster.Instance_id, this.owner.type, this.owner.Instance_id, (int)buff.Damage, buff.Id);
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
