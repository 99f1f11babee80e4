/*
 * Raises the owner's EFF_CURING_RATIO by a level-selected amount while current HP is at or below
 * 30% of max HP, and takes it back once HP climbs above that. An "onChangeHp" event only sets
 * isChange, and the next onUpdate runs AddCure and clears the flag, so several HP changes in one
 * tick cost one check.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30UCURE : DefaultBuff, IBuffWrapper
    {
        private int CheckHP;//检测的hp
        private int reHP;//实际hp
        private double CureUP;//回复效率提升
        /// <summary>
        /// True while the bonus is in EFF_CURING_RATIO, so each crossing of the threshold adds or
        /// subtracts it once.
        /// </summary>
        private bool isAdd = false;//检测是否变更的检测值
        private bool isChange = false;
        public MC30UCURE(IBuff buff, IFieldObject owner) : base(buff, owner) { }

        public void onFirst()
        {
            List<float> list = buff.ParamList;
            int level = buff.LevelLast - 1;
            CureUP = list[level]; //回复效率提升
        }
        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddCure();
                isChange = false;
            }
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onChangeHp":
                    HpCheck();
                    break;
            }
        }

        public void HpCheck()
        {
            isChange = true;
        }

        private void AddCure()
        {
            // Max HP 1000 gives a threshold of 300, and HP exactly 300 still counts as low.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.3);
            reHP = owner.Nature.CAL_HP;
            if (reHP <= CheckHP)
            {
                if (!isAdd)
                {
                    owner.Nature.EFF_CURING_RATIO = owner.Nature.EFF_CURING_RATIO + (int)CureUP;
                    isAdd = true;
                }
            }
            else
            {
                if (isAdd)
                {
                    owner.Nature.EFF_CURING_RATIO = owner.Nature.EFF_CURING_RATIO - (int)CureUP;
                    isAdd = false;
                }
            }
        }
    }
}
