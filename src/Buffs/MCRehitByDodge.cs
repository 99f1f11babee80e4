/*
 * Reflects damage to the owner's attacker on each dodge. Unlike the defense and HP versions, the
 * amount is recomputed every update from the owner's current dodge and current target, so it
 * follows stat changes.
 */
using MasterServerLib.Interface;
using System.Collections.Generic;

namespace MasterServerLib.Buffs
{
    public class MCRehitByDodge : DefaultBuff, IBuffWrapper
    {
        private double Damage;

        public MCRehitByDodge(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onUpdate(float deltaTime)
        {
            List<float> floatParams = buff.ParamList;
            int x = buff.LevelLast - 1;
            // The repeated term makes this twice the effective dodge: PRO_DODGE 150, ratio 0 and
            // value 10 give 320.
            int tempDODGE = (int)(owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE +
                (owner.Nature.PRO_DODGE * (1d + owner.Nature.EFF_DODGE_RATIO) + owner.Nature.EFF_DODGE_VALUE));
            // param 500 and 320 dodge give 16.
            Damage = floatParams[x] / 10000d * tempDODGE;

            IFieldObject target = owner.GetTarget();
            // With no target, the unreduced amount from this update stands.
            if (target != null)
            {
                // The ratio is in ten-thousandths, as in MCRehitByHPSingle.
                Damage = Damage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
            }
        }

        public void onApply(string name)
        {
            switch (name)
            {
                case "onDodge":
                    onDodge();
                    break;
            }
        }

        /// <summary>
        /// This uses whatever Damage the last update left; before any update it is 0.
        /// </summary>
        public void onDodge()
        {
            owner.CreatPKS(1234, owner.type, owner.Instance_id, owner.AttackerType, owner.Attacker_Id, (int)Damage, buff.Id);
        }
    }
}
