// Stand-in for the game server's Util library: the kinds of field object.
namespace Util
{
    public enum TYPE
    {
        玩家 = 1,
        怪物 = 2,
        MONSTER = 怪物,
        宠物 = 3,
        // 召唤物：有主人的对象
        MOB = 4
    }
}
