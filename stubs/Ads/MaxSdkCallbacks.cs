// Stand-in for the AppLovin MAX SDK's callbacks (ad service): a plain stand-in. No ad network
// runs; each ad format's revenue event is raised only when the host or a test calls its
// RaiseRevenuePaid.
using System;

/// <summary>
/// The ad SDK's events, one class per ad format.
/// </summary>
public static class MaxSdkCallbacks
{
    public static class Rewarded
    {
        /// <summary>
        /// Raised when an ad earned revenue: ad unit id, ad information.
        /// </summary>
        public static event Action<string, MaxSdkBase.AdInfo> OnAdRevenuePaidEvent;

        /// <summary>
        /// Host entry point.
        /// </summary>
        public static void RaiseRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnAdRevenuePaidEvent?.Invoke(adUnitId, adInfo);
        }
    }

    public static class Interstitial
    {
        /// <summary>
        /// Raised when an ad earned revenue: ad unit id, ad information.
        /// </summary>
        public static event Action<string, MaxSdkBase.AdInfo> OnAdRevenuePaidEvent;

        /// <summary>
        /// Host entry point.
        /// </summary>
        public static void RaiseRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnAdRevenuePaidEvent?.Invoke(adUnitId, adInfo);
        }
    }

    public static class Banner
    {
        /// <summary>
        /// Raised when an ad earned revenue: ad unit id, ad information.
        /// </summary>
        public static event Action<string, MaxSdkBase.AdInfo> OnAdRevenuePaidEvent;

        /// <summary>
        /// Host entry point.
        /// </summary>
        public static void RaiseRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnAdRevenuePaidEvent?.Invoke(adUnitId, adInfo);
        }
    }

    public static class MRec
    {
        /// <summary>
        /// Raised when an ad earned revenue: ad unit id, ad information.
        /// </summary>
        public static event Action<string, MaxSdkBase.AdInfo> OnAdRevenuePaidEvent;

        /// <summary>
        /// Host entry point.
        /// </summary>
        public static void RaiseRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnAdRevenuePaidEvent?.Invoke(adUnitId, adInfo);
        }
    }
}
