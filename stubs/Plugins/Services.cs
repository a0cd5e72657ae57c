// Stand-in for the Flurry, Pushwoosh, RateMe, Prime31 and Facebook plugins and the Google Analytics script: each call is printed.
using System;
using UnityEngine;

public static class FlurryAndroid
{
	public static void logEvent(string eventName) { PluginLog.Call("FlurryAndroid.logEvent", eventName); }
}

public static class PushNotificationsAndroid
{
	public static AndroidJavaObject pushwoosh = new AndroidJavaObject("pushwoosh");
}

public static class RateMe
{
	public static void askToRate(string appId, string title, string message, string rateButton, string remindButton, string cancelButton)
	{
		PluginLog.Call("RateMe.askToRate", appId, title, message, rateButton, remindButton, cancelButton);
	}

	public static void setRemindMeDelay(TimeSpan delay) { PluginLog.Call("RateMe.setRemindMeDelay", delay); }
}

/// <summary>Raised by the rate dialog's buttons; the stand-in shows no dialog, so they stay quiet.</summary>
public static class RateMeListener
{
	public static event Action OnRateClickedEvent;
	public static event Action OnRemindMeClickedEvent;

	internal static void Reset()
	{
		OnRateClickedEvent = null;
		OnRemindMeClickedEvent = null;
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { PluginLog.Call("Prime31.Utils.logObject", obj); }
	}
}

/// <summary>The Facebook sign-in: a plain stand-in that prints the call and signs nobody in.</summary>
public class Facebook_Temp
{
	public static Facebook_Temp fbTemp = new Facebook_Temp();

	public void CallFBLogin() { PluginLog.Call("Facebook_Temp.CallFBLogin"); }
}

public class Analytics : MonoBehaviour
{
	public static Analytics Instance;
	public static readonly Tracker gua = new Tracker();

	void Awake() { Instance = this; }

	public class Tracker
	{
		public void sendEventHit(string category, string action) { PluginLog.Call("Analytics.gua.sendEventHit", category, action); }

		public void sendEventHit(string category, string action, string label, int value)
		{
			PluginLog.Call("Analytics.gua.sendEventHit", category, action, label, value);
		}
	}
}
