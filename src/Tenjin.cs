using System;

public class TenjinAppLovinIntegration
{
	private static bool _subscribed_applovin = false;

	public static void ListenForImpressions (Action<string> callback)
	{
		// Subscribes only once per process; repeat calls return early so each revenue event
		// reaches the callback a single time.
		if (_subscribed_applovin)
			return;
		else
			_subscribed_applovin = true;
		// Every ad format passes its ad info, converted by MaxToTenjinResolver, to the same
		// callback; the first argument is ignored.
		MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent += ( arg1,  arg2 ) => callback (MaxToTenjinResolver.Convert (arg2));
		MaxSdkCallbacks.Interstitial.OnAdRevenuePaidEvent += ( arg1,  arg2 ) => callback (MaxToTenjinResolver.Convert (arg2));
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += ( arg1,  arg2 ) => callback (MaxToTenjinResolver.Convert (arg2));
		MaxSdkCallbacks.MRec.OnAdRevenuePaidEvent += ( arg1,  arg2 ) => callback (MaxToTenjinResolver.Convert (arg2));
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
