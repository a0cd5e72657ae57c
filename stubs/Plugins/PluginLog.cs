// Part of the plugin stand-ins: prints one line for each call a stand-in plugin takes.
using UnityEngine;

internal static class PluginLog
{
	public static void Call(string method, params object[] args)
	{
		Debug.Log(method + "(" + string.Join(", ", args) + ")");
	}
}
