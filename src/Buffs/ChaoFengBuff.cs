/*
 * Three buff wrappers that lower the owner's effective defence or attack by a fraction of its base
 * value, scaled by buff.Damage in units of 1/10000. Each one computes the amount once in onFirst,
 * keeps it in a field and subtracts it, and onRemove adds the same stored amount back, so onFirst
 * must run before onRemove for the two changes to cancel.
 */
using MasterServerLib.Interface;
namespace MasterServerLib.Buffs
{
    public class ChaoFengDDEF : DefaultBuff, IBuffWrapper
    {
        private double DEF;
        public ChaoFengDDEF(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            // For example, PRO_DEF 800 and Damage 2500 give 800 * 2500 / 10000 = 200 defence taken
            // away.
            DEF = (owner.Nature.PRO_DEF * buff.Damage / 10000f);
            // The value is truncated to int here and again in onRemove from the same stored
            // double, so the subtraction and the later addition are equal.
            owner.Nature.EFF_DEF_VALUE = owner.Nature.EFF_DEF_VALUE - (int)DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE = owner.Nature.EFF_DEF_VALUE + (int)DEF;
        }
    }

    public class SChaoFengDATK : DefaultBuff, IBuffWrapper
    {
        private double ATK = 0;
        public SChaoFengDATK(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            // Same 1/10000 scaling as the defence versions, applied to base attack.
            ATK = owner.Nature.PRO_ATK * buff.Damage / 10000f;
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE - (int)ATK;
        }
        public void onRemove()
        {
            owner.Nature.EFF_ATK_VALUE = owner.Nature.EFF_ATK_VALUE + (int)ATK;
        }
    }

    public class SChaoFengDDEF : DefaultBuff, IBuffWrapper
    {
        private double DEF = 0;

        public SChaoFengDDEF(IBuff buff, IFieldObject owner) : base(buff, owner) { }
        public void onFirst()
        {
            // Same calculation as ChaoFengDDEF; the stored DEF is what onRemove gives back.
            DEF = (owner.Nature.PRO_DEF * buff.Damage / 10000f);
            owner.Nature.EFF_DEF_VALUE = owner.Nature.EFF_DEF_VALUE - (int)DEF;
        }
        public void onRemove()
        {
            owner.Nature.EFF_DEF_VALUE = owner.Nature.EFF_DEF_VALUE + (int)DEF;
        }
    }
}
