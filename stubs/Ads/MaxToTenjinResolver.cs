// Stand-in for the MAX-to-Tenjin impression converter (ad service glue): a plain stand-in that
// writes the ad information as JSON.
using System.Text.Json;

/// <summary>
/// Turns ad information into the impression text the attribution service takes.
/// </summary>
public static class MaxToTenjinResolver
{
    /// <summary>
    /// A JSON object with one member per AdInfo property, named as the property; "{}" for null.
    /// </summary>
    public static string Convert(MaxSdkBase.AdInfo adInfo)
    {
        if (adInfo == null)
        {
            return "{}";
        }
        return JsonSerializer.Serialize(adInfo);
    }
}
