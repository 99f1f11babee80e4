/*
 * While active, raises the owner's dodge and heals it each time it dodges, with the heal scaled by
 * skill level. Dodge events arrive as onApply("onDodge"), and onRemove takes back the dodge that
 * onFirst added.
 */
using System;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class FengBu : DefaultBuff, IBuffWrapper
    {
        int phyDodge;                   //增加闪避物理攻击概率
        int mgcDodge;                   //增加闪避法术概率
        int tempHP;                     //持续恢复血量值（绑定技能等级）
        public FengBu(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        public void onFirst()
        {
            phyDodge = owner.Nature.PRO_DODGE;   //取的是不加BUFF前的
            mgcDodge = owner.Nature.PRO_DODGE;   //取的是不加BUFF前的
            // The heal grows exponentially with level and is truncated: level 1 gives 19, and
            // level 10 gives 28.
            tempHP = (int)(18.3 * Math.Pow(2.718, 0.043 * buff.LevelLast));
            // Base dodge is added once through each field, so the owner's dodge value rises by
            // twice PRO_DODGE until removal.
            owner.Nature.EFF_DODGE_VALUE += phyDodge;
            owner.Nature.EFF_DODGE_VALUE += mgcDodge;
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    onDodgeAfter();
                    break;
                default:
                    return;
            }
        }
        public void onDodgeAfter()
        {
            int max_HP = owner.Nature.PRO_MAX_HP;
            // No heal and no client notice at full health; tempHP was fixed in onFirst and is not
            // recomputed here.
            if (owner.Nature.CAL_HP < max_HP)
            {
                owner.AddHP(tempHP);
                owner.CreatPKSAddHp(buff.Skill.Id, owner.Instance_id, owner.Instance_id, tempHP, buff.Id);     //通知客户端

            }
        }
        public void onRemove()
        {
            owner.Nature.EFF_DODGE_VALUE -= phyDodge;
            owner.Nature.EFF_DODGE_VALUE -= mgcDodge;
        }
    }
}
