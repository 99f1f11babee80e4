/*
 * Heals the owner by buff.Damage on each update until keepTime reaches durationTime, then removes
 * the buff on the next update.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuiFuTX : DefaultBuff, IBuffWrapper
    {
        public HuiFuTX(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                //每秒恢复血量
                keepTime += deltaTime;
                int max_HP = owner.Nature.PRO_MAX_HP;
                // The heal is skipped at full health and for a dead owner, but time still counts;
                // the heal rate follows how often onUpdate is called.
                if (owner.Nature.CAL_HP < max_HP && owner.Nature.CAL_HP > 0)
                {
                    owner.AddHP((int)buff.Damage);
                    owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, (int)buff.Damage, buff.Id);     //通知客户端

                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
    }
}
