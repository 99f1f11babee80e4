/*
 * Keeps the owner fighting on a tick clock and adds a cast after each of its attacks. onUpdate
 * gathers elapsed time until it reaches tick. It then re-targets or, once keepTime reaches
 * durationTime, removes the buff. onApply handles only "onAttack_After", which makes the caster's
 * Owner cast skill 2914 at a target.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class HuoPao:DefaultBuff,IBuffWrapper
    {
        public HuoPao(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }


        public  void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            // keepTime grows on tick updates, by the whole time built up since the last tick.
            if (elaspedTime >= tick)
            {
                if (keepTime < durationTime)
                {
                    keepTime += elaspedTime;
                    IFieldObject _target = owner.GetTarget();
                    // With no live target, the owner returns to following and auto-attack.
                    // Otherwise that target is set as its enemy again.
                    if (_target == null||_target.IsState_Dead)
                    {
                        owner.isFollow = true;
                        owner.isAutoAttack = true;
                    }else
                    {
                        owner.OnSetEnemy(_target.type,_target.Instance_id);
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
            switch(name)
            {
                case "onAttack_After":
                    onAttackAfter();
                    break;
            }
        }

        public void onAttackAfter()
        {
            IFieldObject _target = owner.GetTarget();
            // When the target is missing or dead, owner.TempTarget supplies the position and id
            // instead.
            if (_target == null||_target.IsState_Dead)
            {
                this.SetMemoryInfo(2914, owner.TempTarget.Position, owner.TempTarget.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
            else
            {
                this.SetMemoryInfo(2914, _target.Position,_target.Instance_id);
                buff.Caster.Owner.BuffCastSkill(buff);
            }
        }
    }
}
