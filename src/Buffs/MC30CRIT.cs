/*
 * Adds a crit-ratio bonus while the owner's HP is at or below 30% of its maximum and takes it off
 * when HP rises above that. HP-change events only set a flag, and the next onUpdate does the
 * check, so many changes in one frame cost one check. isAdd makes sure the bonus is never added or
 * removed twice in a row.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30CRIT : DefaultBuff, IBuffWrapper
    {
        /// <summary>
        /// The HP threshold from the last check.
        /// </summary>
        private int CheckHP;
        private int reHP;
        /// <summary>
        /// The bonus taken from the parameter for the buff's level.
        /// </summary>
        private double CRIT;
        private bool isAdd;
        /// <summary>
        /// Set by onChangeHp and cleared after the next onUpdate check.
        /// </summary>
        private bool isChange;
        public MC30CRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            // Level 1 reads index 0, so ParamList needs at least LevelLast entries.
            int x = buff.LevelLast - 1;

            CRIT = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddCRIT();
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
                default:
                    break;
            }
        }

        public void HpCheck()
        {
            isChange = true;
        }

        private void AddCRIT()
        {
            // PRO_MAX_HP 1000 gives a threshold of 300: HP 300 adds the bonus and HP 301 removes
            // it.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.30);
            reHP = owner.Nature.CAL_HP;
            if (reHP <= CheckHP)
            {
                if (!isAdd)
                {
                    owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
                    isAdd = true;
                }
            }
            else
            {
                if (isAdd)
                {
                    owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
                    isAdd = false;
                }
            }
        }
    }
}
