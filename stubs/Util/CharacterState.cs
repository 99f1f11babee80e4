// Stand-in for the game server's Util library: the states a field object can be in.
namespace Util
{
    public enum CharacterState
    {
        核心状态_待机,
        核心状态_毒眩,
        Stun,
        DIE
    }
}
