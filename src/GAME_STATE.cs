namespace FarmMerge
{
    public enum GAME_STATE
    {
        /// <summary>
        /// Only member, so every default GAME_STATE value is GAMEPLAY.
        /// </summary>
        GAMEPLAY
    }
}
