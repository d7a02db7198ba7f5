using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class Ad : MonoBehaviour {

	public Ad()
	{
		
	}
	
	void Start () 
	{
		// The ads are initialized once, however often this scene starts.
		if(!GameManager.Instance.isAdInitialized)
		{
			GameManager.Instance.isAdInitialized = true;
			adsManager.Instance.initializeAllAds();
		}
	}

	void OnGUI () 
	{
				
		
	}
	
	void Update()
	{
		
	}
}
