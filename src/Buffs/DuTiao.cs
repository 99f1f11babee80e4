/*
 * Puts a living owner into CharacterState.核心状态_毒眩 in onFirst. onRemove returns it to
 * CharacterState.核心状态_待机 only if it is alive and still in that state, so a state set later is left
 * alone.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DuTiao:DefaultBuff,IBuffWrapper
    {
        public DuTiao(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {


            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_毒眩 ,true);
            }
           

        }

        public void onRemove()
          {
              if (owner.Nature.CAL_HP > 0 && owner.State == CharacterState.核心状态_毒眩)
              {
                  owner.ChangeState(CharacterState.核心状态_待机 ,true);
              }
          }
    }
}
