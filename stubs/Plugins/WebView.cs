// Stand-in for the Kogarasi web view plugin: pages are not shown; loads and visibility are printed, and the host follows links.
using UnityEngine;

namespace Kogarasi.WebView
{
	public interface IWebViewCallback
	{
		void onLoadStart(string url);
		void onLoadFinish(string url);
		void onLoadFail(string url);
	}
}

public abstract class WebViewBase : MonoBehaviour
{
	Kogarasi.WebView.IWebViewCallback callback;

	/// <summary>The web view on screen now, or null.</summary>
	public static WebViewBase Shown { get; private set; }

	public void LoadURL(string url) { PluginLog.Call(GetType().Name + ".LoadURL", url); }

	public void SetVisibility(bool state)
	{
		PluginLog.Call(GetType().Name + ".SetVisibility", state);
		if (state) Shown = this;
		else if (Shown == this) Shown = null;
	}

	public void setCallback(Kogarasi.WebView.IWebViewCallback callback) { this.callback = callback; }

	/// <summary>For the host: the page follows a link, which the plugin reports through onLoadStart.</summary>
	public void FollowLink(string url)
	{
		PluginLog.Call(GetType().Name + ".FollowLink", url);
		if (callback != null) callback.onLoadStart(url);
	}

	internal static void Reset() { Shown = null; }
}

public class WebViewBehavior : WebViewBase
{
}

public class WebViewBehavior2 : WebViewBase
{
}
