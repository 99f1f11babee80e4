/*
 * Keeps the owner fighting for the buff's duration and adds skill-specific effects around each
 * attack. onUpdate runs on a tick clock: elapsed time builds up until it reaches tick. At that
 * point it either re-targets or, once keepTime reaches durationTime, removes the buff. onApply
 * routes "onAttack_Before" and "onAttack_After" to their handlers, and any other name does
 * nothing.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class AutoAttack:DefaultBuff,IBuffWrapper
    {
        public AutoAttack(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onUpdate(float deltaTime)
        {

            elaspedTime += deltaTime;
             if(elaspedTime>=tick)
                {
                if(keepTime<durationTime)
                    {
                    // keepTime grows by the whole time built up since the last tick. With tick 1
                    // and updates of 0.4, it rises by about 1.2 on every third update.
                    keepTime += elaspedTime;
                        IFieldObject _target = owner.GetTarget();
                        // With no live target, the owner is switched to following and auto-attack.
                        // Otherwise the current target is set as its enemy again.
                        if (_target == null || _target.IsState_Dead)
                        {
                            owner.isFollow = true;
                            owner.isAutoAttack = true;
                        }
                        else
                        {
                            owner.OnSetEnemy(_target.type, _target.Instance_id);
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
                case "onAttack_Before":
                    this.onAttackBefore();
                    break;
                case "onAttack_After":
                    this.onAttackAfter();
                    break;
            }
        }

        public  void onAttackBefore()
        {
            if (this.buff.Skill.Id==2151)
            {
                IFieldObject _target = this.owner.GetTarget();
                if (_target != null)
                {
                _target.Set("DEF", _target.GetInt("DEF")+this.buff.DEF);

                }

            }
        }

        public  void onAttackAfter()
        {

            IFieldObject _target = this.owner.GetTarget();
            if (_target != null)
            {
                if(this.buff.Skill.Id==2103)
                {
                    // Both skill ids store skill 7835, aimed at the target's position and id, in
                    // buff.Memory before the owner's Owner casts it.
                    this.SetMemoryInfo(7835,_target.Position,_target.Instance_id);
                    this.owner.Owner.BuffCastSkill(buff);

                }
                if (this.buff.Skill.Id == 3115)
                {
                    this.SetMemoryInfo(7835, _target.Position, _target.Instance_id);
                    this.owner.Owner.BuffCastSkill(buff);

                }
            }
        }
    }
}
