/*
 * Lowers EFF_ATK_VALUE by 20% of PRO_ATK, truncated, so PRO_ATK 57 gives 11. onRemove adds back
 * the stored figure rather than recomputing it.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class JianGong:DefaultBuff,IBuffWrapper
    {

        double DATK;
        public JianGong(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
          this.DATK=this.owner.Nature.PRO_ATK*0.2;
          this.owner.Nature.EFF_ATK_VALUE-=((int)DATK);
        }

        public void onRemove()
        {
           this.owner.Nature.EFF_ATK_VALUE+=((int)DATK);
        }

    }
}
