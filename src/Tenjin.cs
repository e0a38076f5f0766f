/*
 * Hooks ad-network revenue events so each paid impression reaches a callback as a string. Only the
 * AppLovin MAX class subscribes to anything, converting ad info with MaxToTenjinResolver for
 * rewarded, interstitial, banner and MREC ads. The MoPub class hands the callback to a new
 * MoPubImpressionsHandler, while the HyperBid, IronSource and TopOn methods do nothing.
 */
using System;

public class TenjinAppLovinIntegration
{
	private static bool _subscribed_applovin = false;

	public static void ListenForImpressions (Action<string> callback)
	{
		// The static flag turns repeat calls into no-ops, so handlers are added once and callbacks
		// passed later are ignored.
		if (_subscribed_applovin)
			return;
		else
			_subscribed_applovin = true;
		MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent += ( adUnitId,  adInfo ) => callback (MaxToTenjinResolver.Convert (adInfo));
		MaxSdkCallbacks.Interstitial.OnAdRevenuePaidEvent += ( adUnitId,  adInfo ) => callback (MaxToTenjinResolver.Convert (adInfo));
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += ( adUnitId,  adInfo ) => callback (MaxToTenjinResolver.Convert (adInfo));
		MaxSdkCallbacks.MRec.OnAdRevenuePaidEvent += ( adUnitId,  adInfo ) => callback (MaxToTenjinResolver.Convert (adInfo));
	}
}
public class TenjinHyperBidIntegration
{
	private static bool _subscribed_hyperbid = false;

	public static void ListenForImpressions (Action<string> callback)
	{
	}
}
public class TenjinIronSourceIntegration
{
	private static bool _subscribed_ironsource = false;

	public static void ListenForImpressions (Action<string> callback)
	{
	}
}
public class TenjinMopubIntegration
{
	public static void ListenForImpressions (Action<string> callback)
	{
		new MoPubImpressionsHandler().listen (callback);
	}
}
public class TenjinTopOnIntegration
{
	private static bool _subscribed = false;

	public static void ListenForImpressions (Action<string> callback)
	{
	}
}
