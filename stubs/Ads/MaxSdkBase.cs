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
        public string AdUnitIdentifier { get; set; }

        public string AdFormat { get; set; }

        public string NetworkName { get; set; }

        public string NetworkPlacement { get; set; }

        public string Placement { get; set; }

        public string CreativeIdentifier { get; set; }

        public double Revenue { get; set; }

        public string RevenuePrecision { get; set; }

        public AdInfo()
        {
        }
    }
}
