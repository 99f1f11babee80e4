/*
 * Keeps the owner attacking on a timed tick. After an attack with a target, owner.Owner casts
 * skill 21340 at that target and the owner's life is set to 0. On each tick the owner is forced to
 * follow and auto-attack when it has no living target, or else re-locks the target, and the buff
 * is removed once durationTime has passed.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ShiXueTengMan : DefaultBuff, IBuffWrapper
    {
        public ShiXueTengMan(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            // Time past the tick is dropped by the reset to zero, so keepTime grows by the full
            // accumulated amount at each tick.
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
            // Only null is checked here, not IsState_Dead as in onUpdate. The stored skill number
            // and target id are what BuffCastSkill uses.
            if (target != null)
            {
                SetMemoryInfo(21340, target.Position, target.Instance_id);
                owner.Owner.BuffCastSkill(buff);          //主角有可能是释放这个技能时死亡
                //施法者死亡后 Buff消失
                owner.SetLife(0);
            }
        }
    }
}
