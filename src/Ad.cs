using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Every method here is empty.
/// </summary>
public class Ad : MonoBehaviour {

	public Ad()
	{
		
	}
	
	void Start () 
	{
		
	}

	void OnGUI () 
	{
				
		
	}
	
	void Update()
	{
		
	}
}
