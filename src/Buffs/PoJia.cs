/*
 * Takes the owner's whole PRO_DEF off EFF_DEF_VALUE in onFirst and puts the stored amount back in
 * onRemove. With PRO_DEF 40, the value drops by 40 and later rises by 40.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class PoJia:DefaultBuff,IBuffWrapper
    {

        int phyDDEF;
        int mgcDDEF;
        public PoJia(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public void onFirst()
        {
            this.phyDDEF = this.owner.Nature.PRO_DEF;
               this.owner.Nature.EFF_DEF_VALUE -= (phyDDEF );
        }

        public void onRemove()
        {
            this.owner.Nature.EFF_DEF_VALUE += (phyDDEF  );
        }
    }
}
