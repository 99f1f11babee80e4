/*
 * Draws objects of TYPE.怪物 onto the owner. While the buff lasts, each update rescans the area
 * around the owner and makes the living ones target it. On removal, it heals the owner's Owner by
 * Damage if that Owner is below max HP. It then sets every living object from the last scan
 * against that Owner, and sets the owner's life to 0.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DaoCaoRen:DefaultBuff,IBuffWrapper
    {
        List<IFieldObject> targetList = new List<IFieldObject>();
        public DaoCaoRen(IBuff buff, IFieldObject owner)
            : base(buff, owner)
        { 
        }

        public  void onUpdate(float deltaTime)
        {
            if(keepTime<durationTime)
            {
                keepTime += deltaTime;
                // Split_Tick serves as the search range here. The list is replaced on every
                // update, so onRemove only sees the latest scan.
                targetList=owner.GetFieldObjectInRange(owner.Position, (float)buff.Split_Tick, TYPE.怪物, -1,5);
                for (int i = 0; i < targetList.Count;i++ )
                {
                    IFieldObject monster = targetList[i];
                    if (monster.Nature.CAL_HP > 0)
                        monster.SetEnemy(owner.type, owner.Instance_id);
                }
            }
            else
            {
                owner.BuffRemove(buff);
            }
        }
        public void onRemove()
        {
            int MaxHp = owner.Owner.Nature.PRO_MAX_HP;
            if (owner.Owner.Nature.CAL_HP < MaxHp)
            {
                int heal = (int)buff.Damage;
                owner.Owner.AddHP(heal);
                owner.Owner.CreatPKSAddHp(buff.Skill.Id, owner.Owner.Instance_id, owner.Owner.Instance_id, heal, buff.Id);
            }
            for(int i=0;i<targetList.Count;i++)
            {
                IFieldObject monster = targetList[i];
                if (monster.Nature.CAL_HP > 0)
                    monster.SetEnemy(owner.Owner.type, owner.Owner.Instance_id);
            }
            owner.SetLife(0);
        }

    }
}
