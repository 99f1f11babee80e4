/*
 * Taunts living enemies around the owner for the whole duration, rescanning on every update so
 * that newcomers are pulled in. While active it also adds a tenth of the owner's base defence to
 * its defence ratio. Each enemy's taunt timer is set to the time left.
 */
using Util;
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class SChaoFeng : DefaultBuff, IBuffWrapper
    {
        double DEF;
        List<IFieldObject> targetList = new List<IFieldObject>();
        public SChaoFeng(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // The radius comes from buff.Split_Tick, and the list is replaced on each update.
                targetList = owner.GetEnemyInRange(owner.Position, (float)buff.Split_Tick, -1, 15, true);
                for (int i = 0; i < targetList.Count; ++i)
                {
                    IFieldObject fieldObj = targetList[i];
                    if (fieldObj.Nature.CAL_HP > 0)
                    {
                        fieldObj.SetEnemy(owner.type, owner.Instance_id);
                        fieldObj.SetSarcasmTime(durationTime - keepTime);
                    }
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
        public void onFirst()
        {
            // PRO_DEF 350 gives 35, which goes to the ratio field rather than the flat one;
            // onRemove subtracts the same stored amount.
            this.DEF = owner.Nature.PRO_DEF * 0.1;
            owner.Nature.EFF_DEF_RATIO += (int)this.DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)this.DEF;
        }
    }
}
