namespace FarmMerge
{
    public static class SpfxConst
    {
        /// <summary>
        /// Must equal a prefab name in SpfxManager exactly; matching is case-sensitive.
        /// </summary>
        public const string unlockfxSpawn = "unlockfxSpawn";
    }
}
