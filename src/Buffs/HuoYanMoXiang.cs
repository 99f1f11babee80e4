/*
 * Steers the owner's targeting on a timed tick and casts a follow-up skill through the caster's
 * owner after each of the owner's attacks. On each tick, onUpdate forces follow and auto-attack
 * when there is no living target, or else re-locks the current one. It removes the buff once
 * keepTime reaches durationTime. onApply("onAttack_After") triggers the cast.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuoYanMoXiang : DefaultBuff, IBuffWrapper
    {
        public HuoYanMoXiang(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            // Time past the tick is dropped by the reset to zero. With tick 1 and updates of 0.4,
            // the tick fires at 1.2 and keepTime grows by 1.2.
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                    //如果召唤物还活着强制锁定召唤物
                    IFieldObject target = owner.GetTarget();
                    if (target == null || target.IsState_Dead)     //如果没有已经死亡强制跟随主角
                    {
                        owner.isFollow = true;                            //强制跟随
                        owner.isAutoAttack = true;                        //强制自动攻击
                    }
                    else
                    {
                        owner.OnSetEnemy(target.type, target.Instance_id);
                    }
                }
                else
                {
                    owner.BuffRemove(buff);
                }
                elaspedTime = 0;
            }
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onAttack_After":          //攻击后执行
                    onAttackAfter();
                    break;
                default:
                    return;
            }
        }
        public void onAttackAfter()
        {
            IFieldObject target = owner.GetTarget();
            // With no living target the cast aims at owner.TempTarget instead. SetMemoryInfo
            // stores the skill, position and target before BuffCastSkill, which is passed only the
            // buff.
            if (target == null || target.IsState_Dead)
            {
                SetMemoryInfo(31150, owner.TempTarget.Position, owner.TempTarget.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);          //主角有可能是释放这个技能时死亡
            }
            else
            {
                SetMemoryInfo(31150, target.Position, target.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);          //主角有可能是释放这个技能时死亡
            }
        }
    }
}
