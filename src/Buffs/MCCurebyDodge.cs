/*
 * Heals the owner on each "onDodge" event by an amount scaled from its dodge stat. onUpdate
 * recomputes Cure every tick from the ParamList entry, dodge and curing modifiers, and onDodge
 * spends whatever value the latest update left.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCCurebyDodge : DefaultBuff, IBuffWrapper
    {
        private double Cure;//恢复量

        public MCCurebyDodge(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onUpdate(float deltaTime)
        {
            //闪避 恢复自身生命
            List<float> list = buff.ParamList;
            int level = buff.LevelLast - 1;
            // The effective dodge expression is summed twice, so Dodge is twice
            // PRO_DODGE*(1+EFF_DODGE_RATIO)+EFF_DODGE_VALUE, truncated.
            int Dodge = (int)(owner.Nature.PRO_DODGE * (1 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE + (owner.Nature.PRO_DODGE * (1 + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE)); //闪避
            // The parameter is per ten thousand: 500 with Dodge 200 gives 10.
            Cure = list[level] / 10000 * Dodge;
            Cure = (Cure) * (1 + buff.Owner.Nature.EFF_CURING_RATIO) + buff.Owner.Nature.EFF_CURING_VALUE;
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge": //规定调用函数的接口为onDodge
                    onDodge();
                    break;
            }
        }

        public void onDodge()
        {
            int PRO_MAX_HP = owner.Nature.PRO_MAX_HP;
            // At full HP neither the heal nor its record is made.
            if (owner.Nature.CAL_HP < PRO_MAX_HP)
            {
                owner.AddHP((int)Cure);
                owner.CreatPKSAddHp(9051, owner.Instance_id, owner.Instance_id, (int)Cure, buff.Id);
            }
        }
    }
}
