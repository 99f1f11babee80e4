/*
 * Keeps enemies near the owner focused on it for the whole duration. Each update rescans the area,
 * so enemies that arrive later are pulled in too, and each living one is told to target the owner,
 * with a timer set to the time still left.
 */
using Util;
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class ChaoFeng : DefaultBuff, IBuffWrapper
    {
        List<IFieldObject> targetList = new List<IFieldObject>();
        public ChaoFeng(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }
        public void onUpdate(float deltaTime)           //前提施法者死亡后Buff继续生效
        {
            if (keepTime < durationTime)
            {
                keepTime += deltaTime;
                // The radius is buff.Split_Tick cast to float, and the list is rebuilt on every
                // update rather than kept between calls.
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
    }
}
