namespace FarmMerge
{
    public static class PlayerProfile
    {
        /// <summary>
        /// Static: survives scene loads and resets when the domain reloads.
        /// </summary>
        public static int levelPortal;
    }
}
