using UnityEngine;

public class GamesAd : MonoBehaviour {


	/// <summary>
	/// Only declared here; nothing in this class reads totalAds, adsLink or ran.
	/// </summary>
	public GameObject[] totalAds;
	public string[] adsLink;
	private int ran;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

}
