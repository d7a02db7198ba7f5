/*
 * Store screen: on entry shows a rewarded video unless ads were removed, back returns to the scene
 * index saved in GameManager.sceneNoTemp, and buy buttons start a Soomla purchase.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
		{
			adsManager.Instance.showRewardedVideoAd();
		}
		Debug.Log("sceneno"+GameManager.Instance.sceneNoTemp);
	}

	public void backBtn()
	{
		GameObject.Find("Dialogue Selection").GetComponent<AudioSource>().Play();
		Application.LoadLevel(GameManager.Instance.sceneNoTemp);
	}

	public void buyItem(int i)
	{
		GameObject.Find("Dialogue Selection").GetComponent<AudioSource>().Play();

			// Button 6 buys the same good as button 0, the first purchase ID.
			if(i == 6)
			{
				Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[0].ItemId);
			}
			else
			{
				Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[i].ItemId);
			}
			Debug.Log("value"+i);
	}
}
