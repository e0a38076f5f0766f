namespace Sakura
{
    public enum SkinType_Roulette
    {
        /// <summary>
        /// Same ordinal order as SkinType; Tiki is 9 in both.
        /// </summary>
        Bunnies,
        Classic,
        Desert,
        Galaxy,
        Hot_Dogs,
        Math,
        Music,
        Portugal,
        Robot,
        Tiki
    }
}
