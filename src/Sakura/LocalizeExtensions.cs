using System.Collections.Generic;

namespace Sakura
{
    public static class LocalizeExtensions
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "SPIN_UNLOCK", "Unlock more spins to turn the roulette" }
        };

        /// <summary>
        /// The text of the key, or the key itself when the table does not hold it.
        /// </summary>
        public static string LocalizeString(this string key)
        {
            return texts.TryGetValue(key, out string text) ? text : key;
        }
    }
}
