/*
 * Gives the owner a defense-ratio bonus while HP is at or below 30% of its maximum and removes it
 * when HP climbs back above. HP-change events only raise a flag, and the check runs on the next
 * onUpdate. isAdd keeps the bonus from being added or removed twice in a row, so the adds and
 * subtracts stay balanced.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30DEF : DefaultBuff, IBuffWrapper
    {
        private int CheckHP;
        private int reHP;
        private double PhyDEF;
        /// <summary>
        /// Holds the same parameter as PhyDEF, so both adds go to the same ratio.
        /// </summary>
        private double MgcDEF;
        private bool isAdd;
        /// <summary>
        /// Set by onChangeHp and cleared after the next onUpdate check.
        /// </summary>
        private bool isChange;
        public MC30DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            // Level 1 reads index 0, so ParamList needs at least LevelLast entries.
            int x = buff.LevelLast - 1;

            PhyDEF = floatParams[x];
            MgcDEF = floatParams[x];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddDef();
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

        private void AddDef()
        {
            // The threshold is truncated to an int: max HP 1001 gives 300.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.30);
            reHP = owner.Nature.CAL_HP;
            if (reHP <= CheckHP)
            {
                if (!isAdd)
                {
                    // Both values go into EFF_DEF_RATIO, so a parameter of 50 raises it by 100.
                    owner.Nature.EFF_DEF_RATIO += (int)PhyDEF;
                    owner.Nature.EFF_DEF_RATIO += (int)MgcDEF;
                    isAdd = true;
                }
            }
            else
            {
                if (isAdd)
                {
                    // These subtract the exact amounts added above, because isAdd was true only
                    // after that add.
                    owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
                    owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
                    isAdd = false;
                }
            }
        }
    }
}
