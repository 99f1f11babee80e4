/*
 * Raises the owner's defense ratio by twice the level's parameter when the buff starts and takes
 * the same amount off on removal.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MCPureATK2DEF : DefaultBuff, IBuffWrapper
    {
        private double PhyDEF;
        private double MgcDEF;
        private double PureATKCost;

        public MCPureATK2DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;

            // The fixed index 10 means ParamList needs at least 11 entries.
            PureATKCost = -floatParams[10] * 100 * buff.LevelLast / 10d;

            PhyDEF = floatParams[x];
            MgcDEF = floatParams[x];

            // PhyDEF and MgcDEF are equal, so a parameter of 40 adds 80.
            owner.Nature.EFF_DEF_RATIO += (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO += (int)MgcDEF;
        }

        public void onRemove()
        {
            owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
            owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
        }
    }
}
