// Stand-in for the game server's Util library: random numbers.
using System;

namespace Util
{
    public static class RAND
    {
        /// <summary>
        /// A random int from min to max, both included.
        /// </summary>
        public static int Range(int min, int max)
        {
            return Random.Shared.Next(min, max + 1);
        }
    }
}
