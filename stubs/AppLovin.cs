// Stand-in for the AppLovin ad SDK, an ad service that can't be had here. It reports its events as
// the SDK does, by SendMessage("onAppLovinEventReceived", event) to the listener object; a shown
// interstitial closes at once.
using UnityEngine;

public class AppLovin
{
	private static string sdkKey, listener;
	private static bool initialized;

	public static void SetSdkKey(string key)
	{
		sdkKey = key;
	}

	public static void InitializeSdk()
	{
		initialized = sdkKey != null;
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listener = gameObjectName;
	}

	public static void ShowInterstitial()
	{
		if(initialized)
		{
			Send("DISPLAYEDINTER");
			Send("HIDDENINTER");
		}
	}

	public static void PreloadInterstitial()
	{
		Send("LOADEDINTER");
	}

	static void Send(string ev)
	{
		Debug.Log("AppLovin " + ev);
		GameObject target = listener == null ? null : GameObject.Find(listener);
		if(target != null)
		{
			target.SendMessage("onAppLovinEventReceived", ev);
		}
	}
}
