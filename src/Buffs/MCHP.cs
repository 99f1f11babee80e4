/*
 * Raises the owner's max-HP ratio by the level's parameter when the buff starts and lowers it by
 * the same amount on removal.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCHP : DefaultBuff, IBuffWrapper
    {
        private double HP;

        public MCHP(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            HP = floatParams[x];

            // The value is truncated to an int, and onRemove subtracts the same truncated amount.
            owner.Nature.EFF_MAX_HP_RATIO += (int)HP;
        }

        public void onRemove()
        {
            owner.Nature.EFF_MAX_HP_RATIO -= (int)HP;
        }
    }
}
