/*
 * Raises the owner's attack ratio by a level-dependent amount only while its current HP is at or
 * below 30% of max HP. An "onChangeHp" event only sets a flag. The next onUpdate re-checks the
 * threshold and adds or takes back the bonus, and isAdd keeps the bonus from being applied more
 * than once at a time.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30ATK : DefaultBuff, IBuffWrapper
    {
        private int CheckHP = 0;
        private int reHP = 0;

        private double PhyATK = 0;//物理攻击
        private double MgcATK = 0;//魔法攻击

        private bool isAdd = false;
        private bool isChange = false;

        public MC30ATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            List<float> list = buff.ParamList;
            // LevelLast is 1-based, so level 1 reads ParamList[0].
            int i = buff.LevelLast - 1;
            PhyATK = list[i];
            MgcATK = list[i];
        }

        public void onUpdate(float deltaTime)
        {
            // Deferring the check to the update tick means several HP changes between ticks cost
            // one threshold check.
            if (isChange)
            {
                AddAtk();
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

        private void AddAtk()
        {
            // For max HP 1000 the limit is 300, so HP 300 gets the bonus and HP 301 does not.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.3); //30%HP限制
            reHP = owner.Nature.CAL_HP;
            if (reHP <= CheckHP)
            {
                // Without this guard, each HP change below the limit would add the bonus again.
                if (!isAdd)
                {
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)PhyATK;//物理攻击加成
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO + (int)MgcATK;//魔法攻击加成
                    isAdd = true;
                }
            }
            else
            {
                // The bonus is taken back only if it was added, so nothing is subtracted that was
                // not added first.
                if (isAdd)
                {
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)PhyATK;//物理攻击加成
                    owner.Nature.EFF_ATK_RATIO = owner.Nature.EFF_ATK_RATIO - (int)MgcATK;//魔法攻击加成
                    isAdd = false;
                }
            }
        }
    }
}
