// Stand-in for the game server's Util library: the stats of a field object, as the scripts use them.
namespace Util
{
    public class Nature
    {
        public int PRO_MAX_HP;
        public int CAL_HP;
        public int PRO_ATK;
        public int PRO_DEF;
        public int PRO_HIT;
        public int PRO_DODGE;
        public int PRO_CRIT;
        public int PRO_TENACITY;
        public int PRO_REBOUND_LEVEL;
        public int PRO_ABSORB_LEVEL;
        public int REG_CRIT_MULTIPLE;

        public float EFF_ATK_RATIO;
        public int EFF_ATK_VALUE;
        public float EFF_DEF_RATIO;
        public int EFF_DEF_VALUE;
        public float EFF_HIT_RATIO;
        public int EFF_HIT_VALUE;
        public float EFF_DODGE_RATIO;
        public int EFF_DODGE_VALUE;
        public float EFF_CRIT_RATIO;
        public int EFF_CRIT_VALUE;
        public int EFF_CRIT_MULTIPLE_VALUE;
        public float EFF_TENACITY_RATIO;
        public int EFF_TENACITY_VALUE;
        public float EFF_MAX_HP_RATIO;
        public int EFF_MAX_HP_VALUE;
        public float EFF_DDAMAGE_RATIO;
        public int EFF_DDAMAGE_VALUE;
        public float EFF_DAMAGEOT_RATIO;
        public int EFF_DAMAGEOT_VALUE;
        public float EFF_CURING_RATIO;
        public int EFF_CURING_VALUE;
        public float EFF_CUREBK_RATIO;
        public float EFF_SUCK_RATIO;
        public float EFF_CRIT_SUCK_RATIO;

        public float Speed;
        public float AttackSpeed;
        public float AttackRange;
    }
}
