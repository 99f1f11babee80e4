// Stand-in for the game server's Util library: splits an NPC's argument string.
using System;
using System.Globalization;

namespace Util
{
    public static class StringSplit
    {
        /// <summary>
        /// "1001,12.5,30,90" gives { 1001, 12.5f, 30, 90 }: each part an int, else a float, else a string.
        /// </summary>
        public static object[] GetArgs(string str)
        {
            string[] parts = str.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            object[] args = new object[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out int n))
                    args[i] = n;
                else if (float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
                    args[i] = f;
                else
                    args[i] = parts[i];
            }
            return args;
        }
    }
}
