using UnityEngine;

public class applovinEvents : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// AppLovin sends its callbacks to the GameObject with this name, so this object must be
		// named to match.
		AppLovin.SetUnityAdListener("applovinListner");
	}

	// Update is called once per frame
	void Update () {
		
	}

	void onAppLovinEventReceived(string ev)
	{
		// Each time an interstitial is displayed, unlockItem is sent to the object named Game.
		if(ev.Contains("DISPLAYEDINTER"))
		{
			// Interstitial Ad is now displayed
			GameObject.Find("Game").SendMessage("unlockItem");
		}
		else
		{
			if( ev.Contains( "HIDDENINTER" ) )
			{
				// Interstitial ad is hidden. Pre-load the next ad. 
				AppLovin.PreloadInterstitial();
			}else if( ev.Contains( "LOADEDINTER" ) )
			{
				// Interstitial ad is successfully loaded.
			}else if( string.Equals( ev, "LOADINTERFAILED" ) )
			{
				// Interstitial ad failed to load. 
			}
		}
	}
}
