// Stand-in for the AdMob and Chartboost Android plugins: each call is printed; a shown interstitial is closed at once.
using System;

public static class AdMobAndroid
{
	public static void init(string publisherId) { PluginLog.Call("AdMobAndroid.init", publisherId); }
	public static void requestInterstital(string adUnitId) { PluginLog.Call("AdMobAndroid.requestInterstital", adUnitId); }

	public static void displayInterstital()
	{
		PluginLog.Call("AdMobAndroid.displayInterstital");
		AdMobAndroidManager.Dismiss();
	}
}

public static class AdMobAndroidManager
{
	public static event Action<string> failedToReceiveAdEvent;
	public static event Action interstitialDismissingScreenEvent;

	internal static void Dismiss()
	{
		if (interstitialDismissingScreenEvent != null) interstitialDismissingScreenEvent();
	}

	internal static void Reset()
	{
		failedToReceiveAdEvent = null;
		interstitialDismissingScreenEvent = null;
	}
}

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
		PluginLog.Call("ChartboostAndroid.init", appId, appSignature, shouldRequestInterstitialsInFirstSession);
	}

	public static void cacheInterstitial(string location)
	{
		PluginLog.Call("ChartboostAndroid.cacheInterstitial", location);
		// The cache event is raised inside this call, before it returns; the real plugin reports a
		// cached ad only later, once it has loaded, or reports a failure.
		ChartboostAndroidManager.Raise(ChartboostAndroidManager.didCacheInterstitialEvent, location);
	}

	public static void showInterstitial(string location)
	{
		PluginLog.Call("ChartboostAndroid.showInterstitial", location);
		ChartboostAndroidManager.Raise(ChartboostAndroidManager.didFinishInterstitialEvent, location);
	}
}

public static class ChartboostAndroidManager
{
	public static Action<string> didCacheInterstitialEvent;
	public static Action<string> didFinishInterstitialEvent;

	internal static void Raise(Action<string> handlers, string location)
	{
		if (handlers != null) handlers(location);
	}

	internal static void Reset()
	{
		didCacheInterstitialEvent = null;
		didFinishInterstitialEvent = null;
	}
}
