/*
 * Initializes the Soomla store from the inspector list of purchase IDs and subscribes to its
 * purchase and error events. Completed market purchases are matched by position in purchaseIDs and
 * set the matching PlayerPrefsX unlock flags; the other handlers only log and append to s.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;

public class SoomlaFoo : MonoBehaviour {
	
	/// <summary>
	/// Order matters: index 0 unlocks everything, 1 removes ads, 2 makeup, 3 hairstyles, 4
	/// accessories, 5 dresses, and Store.buyItem uses the same order through SoomlaTest.goods.
	/// </summary>
	public string[] purchaseIDs;
	string s = "<nothing>";
	// Use this for initialization
	void Start () {
		Debug.Log("Initialize Soomla Foo Purchase Items No-"+purchaseIDs.Length);
		// SoomlaTest is built first so its static goods array exists before the store reads it
		// through GetGoods.
		SoomlaStore.Initialize(new Soomla.SoomlaTest(purchaseIDs));
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
	}
	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
		s += "OnMarketPurchaseStarted: " + pvi.ItemId;
	}
	
	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi){
		Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		s += "OnItemPurchaseStarted: " + pvi.ItemId;
	}
	
	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters){
		Debug.Log("OnMarketPurchase: " + pvi.ItemId);



		// The six checks are independent ifs, so every purchase reads indices 0 to 5 and the array
		// needs at least six entries.
		if(pvi.ItemId == purchaseIDs[0])
		{
			// Only while the all-unlock flag is still false are all flags set and the banner
			// hidden; a repeat purchase changes nothing here.
			if(!PlayerPrefsX.GetBool("UNLOCK_ALL"))
			{
				PlayerPrefsX.SetBool("UNLOCK_ALL",true);
				PlayerPrefsX.SetBool("UNLOCK_REMOVEADS",true);
				PlayerPrefsX.SetBool("UNLOCK_ACCESSORIES",true);
				PlayerPrefsX.SetBool("UNLOCK_DRESSES",true);
				PlayerPrefsX.SetBool("UNLOCK_HAIRSYLES",true);
				PlayerPrefsX.SetBool("UNLOCK_MAKEUP",true);
				adsManager.Instance.hideAdmob();
			}
		}
		if(pvi.ItemId == purchaseIDs[1])
		{
			if(!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
			{
				PlayerPrefsX.SetBool("UNLOCK_REMOVEADS",true);
			}
		}
		if(pvi.ItemId == purchaseIDs[2])
		{
			if(!PlayerPrefsX.GetBool("UNLOCK_MAKEUP"))
			{
				PlayerPrefsX.SetBool("UNLOCK_MAKEUP",true);
			}
		}
		if(pvi.ItemId == purchaseIDs[3])
		{
			if(!PlayerPrefsX.GetBool("UNLOCK_HAIRSYLES"))
			{
				PlayerPrefsX.SetBool("UNLOCK_HAIRSYLES",true);
			}
		}
		if(pvi.ItemId == purchaseIDs[4])
		{
			if(!PlayerPrefsX.GetBool("UNLOCK_ACCESSORIES"))
			{
				PlayerPrefsX.SetBool("UNLOCK_ACCESSORIES",true);
			}
		}
		if(pvi.ItemId == purchaseIDs[5])
		{
			if(!PlayerPrefsX.GetBool("UNLOCK_DRESSES"))
			{
				PlayerPrefsX.SetBool("UNLOCK_DRESSES",true);
			}
		}
		s += "OnMarketPurchase: " + pvi.ItemId;
	}
	
	public void OnItemPurchased(PurchasableVirtualItem pvi, string item){
		Debug.Log("OnItemPurchased: " + pvi.ItemId);
		s += "OnItemPurchased: " + pvi.ItemId;
	}

	public void OnStoreControllerInitialized(){
		Debug.Log("OnStoreControllerInitialized");
		s += "OnStoreControllerInitialized";
	}
	
	public void OnUnexpectedErrorInStore(string err){
		Debug.Log("OnUnexpectedErrorInStore"+ err);
		s += "OnUnexpectedErrorInStore" + err;
	}
}
