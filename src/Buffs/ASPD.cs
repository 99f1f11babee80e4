/*
 * Lowers the owner's AttackSpeed by the buff's Damage, truncated to int, in onFirst, and adds the
 * same expression back in onRemove.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ASPD:DefaultBuff,IBuffWrapper
    {
        public ASPD(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            this.owner.Nature.AttackSpeed -= ((int)this.buff.Damage);
        }

        public void onRemove()
        {
           this.owner.Nature.AttackSpeed += ((int)this.buff.Damage);
        }
    }
}
