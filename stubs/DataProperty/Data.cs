// Stand-in for the game server's DataProperty library: one record of named values.
using System.Collections.Generic;
using System.Globalization;

namespace DataProperty
{
    public class Data
    {
        private readonly Dictionary<string, string> values;

        public Data(Dictionary<string, string> values)
        {
            this.values = values;
        }

        public string GetString(string name)
        {
            return values.TryGetValue(name, out string value) ? value : null;
        }

        /// <summary>
        /// A missing name reads as 0.
        /// </summary>
        public int GetInt(string name)
        {
            return int.Parse(GetString(name) ?? "0", CultureInfo.InvariantCulture);
        }

        public float GetFloat(string name)
        {
            return float.Parse(GetString(name) ?? "0", CultureInfo.InvariantCulture);
        }
    }
}
