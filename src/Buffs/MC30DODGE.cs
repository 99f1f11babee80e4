/*
 * Gives the owner a dodge-ratio bonus while HP is at or below 30% of its maximum and removes it
 * once HP is above that. An HP-change event only sets isChange, and the next onUpdate does the
 * comparison. isAdd tracks whether the bonus is on, so repeated checks on the same side of the
 * threshold change nothing.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30DODGE : DefaultBuff, IBuffWrapper
    {
        private int CheckHP;
        private int reHP;
        private double PhyDODGE;
        /// <summary>
        /// Holds the same parameter as PhyDODGE, so the ratio gains twice that value.
        /// </summary>
        private double MgcDODGE;
        private bool isAdd;
        /// <summary>
        /// Set by onChangeHp and cleared after the next onUpdate check.
        /// </summary>
        private bool isChange;
        public MC30DODGE(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            // Level 1 reads index 0, so ParamList needs at least LevelLast entries.
            int x = buff.LevelLast - 1;

            PhyDODGE = floatParams[x];
            MgcDODGE = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddDODGE();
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

        private void AddDODGE()
        {
            // PRO_MAX_HP 2000 gives 600, and HP of 600 or less turns the bonus on.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.30);
            reHP = owner.Nature.CAL_HP;
            if (reHP <= CheckHP)
            {
                if (!isAdd)
                {
                    // A parameter of 30 raises EFF_DODGE_RATIO by 60 in total.
                    owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE;
                    owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE;
                    isAdd = true;
                }
            }
            else
            {
                if (isAdd)
                {
                    // These undo the earlier add exactly, as isAdd is set only after it.
                    owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
                    owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE;
                    isAdd = false;
                }
            }
        }
    }
}
