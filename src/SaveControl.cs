namespace FarmMerge
{
    public static class SaveControl
    {
        /// <summary>
        /// 1 while ads are shown, 0 once they are removed.
        /// </summary>
        public static int enableAds = 1;
    }
}
