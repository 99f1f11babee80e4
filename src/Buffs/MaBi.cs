/*
 * Locks a living owner for DurationTime and lowers its EFF_DEF_VALUE by twice PRO_DEF. onRemove
 * adds both stored amounts back and makes a living owner target the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MaBi:DefaultBuff,IBuffWrapper
    {

        int phyDDEF;
        int mgcDDEF;
        public MaBi(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            // Storing the values lets onRemove restore exactly what was taken. PRO_DEF 40 takes 80
            // off EFF_DEF_VALUE and gives 80 back, even when the owner is dead.
            this.phyDDEF = this.owner.Nature.PRO_DEF;
            this.mgcDDEF = this.owner.Nature.PRO_DEF;
            if (owner.Nature.CAL_HP > 0)
            {
                owner.ChangeState(CharacterState.核心状态_待机 ,true);
                owner.SetNotAttack(this.buff.DurationTime);
                owner.SetNotSkill(this.buff.DurationTime);
                owner.SetNotMove(this.buff.DurationTime);
                owner.SetNotUseItem(this.buff.DurationTime);
            }
            this.owner.Nature.EFF_DEF_VALUE -= (phyDDEF);
            this.owner.Nature.EFF_DEF_VALUE -= (mgcDDEF);

        }

        public void onRemove()
        {
            
            this.owner.Nature.EFF_DEF_VALUE += (phyDDEF);
            this.owner.Nature.EFF_DEF_VALUE += (mgcDDEF);

            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
            }
        }
    }
}
