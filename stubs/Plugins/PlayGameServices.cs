// Stand-in for the Play Game Services plugin: authenticate signs in at once and raises the event; every call is printed.
using System;

public enum GPGLeaderboardTimeScope
{
	AllTime
}

public static class PlayGameServices
{
	static bool signedIn;

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
	{
		PluginLog.Call("PlayGameServices.init", clientId, requestAppStateScope, fetchMetadataAfterAuthentication, pauseUnityWhileShowingFullScreenViews);
	}

	public static void authenticate()
	{
		PluginLog.Call("PlayGameServices.authenticate");
		// Sign-in here always succeeds at once, while the plugin signs in asynchronously and can
		// fail.
		signedIn = true;
		GPGManager.SignedIn();
	}

	public static bool isSignedIn() { return signedIn; }
	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope scope) { PluginLog.Call("PlayGameServices.showLeaderboard", leaderboardId, scope); }
	public static void showAchievements() { PluginLog.Call("PlayGameServices.showAchievements"); }
	public static void submitScore(string leaderboardId, long score) { PluginLog.Call("PlayGameServices.submitScore", leaderboardId, score); }
	public static void unlockAchievement(string achievementId, bool showsCompletionNotification) { PluginLog.Call("PlayGameServices.unlockAchievement", achievementId, showsCompletionNotification); }

	internal static void Reset() { signedIn = false; }
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;

	internal static void SignedIn()
	{
		if (authenticationSucceededEvent != null) authenticationSucceededEvent("player");
	}

	internal static void Reset() { authenticationSucceededEvent = null; }
}
