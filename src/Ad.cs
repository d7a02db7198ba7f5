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
		if(!GameManager.Instance.isAdInialize)
		{
			GameManager.Instance.isAdInialize = true;
			adsManager.Instance.intializeAllAds();
		}
	}

	void OnGUI () 
	{
				
		
	}
	
	void Update()
	{
		
	}
}
