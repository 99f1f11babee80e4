/*
 * Blocks skill use on a living owner for the buff's DurationTime, and ResetKeepTime renews that
 * block with the full DurationTime. On removal, a still-living owner is made to target the caster.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ChenMo : DefaultBuff,IBuffWrapper
    {

        public ChenMo(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                owner.SetNotSkill(this.buff.DurationTime);
            }
        }

        public void ResetKeepTime()
        {
            keepTime = 0;
            owner.SetNotSkill(this.buff.DurationTime);
        }

        public void onRemove()
        {
            if (owner.Nature.CAL_HP > 0)
            {
                // A caster of type TYPE.宠物 is replaced by its Owner, so the enemy set is that
                // Owner.
                if (buff.Caster.type == TYPE.宠物)
                {
                    owner.SetEnemy(buff.Caster.Owner.type, buff.Caster.Owner.Instance_id);
                }
                else
                {
                    owner.SetEnemy(buff.Caster.type, buff.Caster.Instance_id);
                }
            }
        }
    }
}
