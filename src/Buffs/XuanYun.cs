/*
 * Stuns a living owner and, on removal, sets the owner's enemy: the caster, or the caster's owner
 * when the caster is a mob.
 */
using Util;

using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class XuanYun : DefaultBuff, IBuffWrapper
    {

        public XuanYun(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        {

        }

        public void onFirst()
        {
            // A dead owner gets no stun state and no locks; onRemove applies the same HP check.
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.Stun, true);
                owner.BroadCastStop();

                owner.SetNotAttack(buff.DurationTime);
                owner.SetNotSkill(buff.DurationTime);
                owner.SetNotMove(buff.DurationTime);
                owner.SetNotUseItem(buff.DurationTime);
            }

        }

        public void ResetKeepTime()
        {
            // Restarts the stun by zeroing keepTime and reapplying all four locks for the full
            // duration. It does not set the Stun state again.
            keepTime = 0.0f;

            owner.SetNotAttack(buff.DurationTime);
            owner.SetNotSkill(buff.DurationTime);
            owner.SetNotMove(buff.DurationTime);
            owner.SetNotUseItem(buff.DurationTime);
        }

        public void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                //解除“嘲讽”，攻击嘲讽怪物的玩家
                if (buff.Caster.type == TYPE.MOB)
                {
                    //嘲讽怪物锁定其主人
                    owner.SetEnemy(buff.Caster.Owner.type,buff.Caster.Owner.Instance_id);
                    return;
                }
                //否则锁定施放者
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
