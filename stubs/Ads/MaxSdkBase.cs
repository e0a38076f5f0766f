// Stand-in for the AppLovin MAX SDK's ad information (ad service): a plain stand-in, only data.

/// <summary>
/// Base of the ad SDK; here only the ad information type.
/// </summary>
public class MaxSdkBase
{
    /// <summary>
    /// What an ad event is about.
    /// </summary>
    public class AdInfo
    {
        public string AdFormat { get; set; }

        public double Revenue { get; set; }

        public AdInfo()
        {
        }
    }
}
