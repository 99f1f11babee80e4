// Stand-in for the game server's Util library: a 2D point on the field.
namespace Util
{
    public struct Vec2
    {
        public float X;
        public float Y;

        public Vec2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
