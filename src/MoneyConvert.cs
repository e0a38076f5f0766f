namespace FarmMerge
{
    public static class MoneyConvert
    {
        /// <summary>
        /// Short money text: 950 gives "950", 1500 gives "1.5K", 2000000 gives "2M".
        /// </summary>
        public static string Convert(int value)
        {
            // Negative values fail both checks and print in full.
            if (value >= 1000000)
            {
                // InvariantCulture keeps a dot, and "0.#" keeps one place: 1234567 gives "1.2M".
                return (value / 1000000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "M";
            }
            if (value >= 1000)
            {
                return (value / 1000f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "K";
            }
            return value.ToString();
        }
    }
}
