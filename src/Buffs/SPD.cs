/*
 * Lowers the owner's Speed by the buff's Damage, truncated to int, in onFirst, and raises it by
 * the same expression in onRemove.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SPD:DefaultBuff,IBuffWrapper
    {

        public SPD(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }

        public void onFirst()
        {
            owner.Nature.Speed -= (int)buff.Damage;
        }

        public void onRemove()
        {
           owner.Nature.Speed += (int)buff.Damage;
        }
    }
}
