/*
 * Store asset definition handed to SoomlaStore: the constructor turns each purchase ID into a
 * market-priced virtual good at 0.99, with no currencies, packs or categories, and version 0.
 */
using UnityEngine;
using Soomla.Store;
namespace Soomla{
	public class SoomlaTest : IStoreAssets {

		/// <summary>
		/// Static, so Store.buyItem indexes it by button number; each construction replaces the
		/// array and keeps the input order.
		/// </summary>
		public static VirtualGood[] goods;
		public SoomlaTest(string[] purchases)
		{
			goods = new VirtualGood[purchases.Length];
			for(int i=0;i<purchases.Length;i++){
				// IDs containing remove_ads become lifetime goods, bought once and kept; every
				// other ID becomes a single-use good. All share the name No Ads.
				if(purchases[i].Contains("remove_ads"))
				{
					goods[i] = new LifetimeVG("No Ads",
					                          "Test purchase of MANAGED item.",
					                          purchases[i],
					                          new PurchaseWithMarket(purchases[i], 0.99));
				}else{
					goods[i] = new SingleUseVG("No Ads",
					                           "Test purchase of MANAGED item.",
					                           purchases[i],
					                           new PurchaseWithMarket(purchases[i], 0.99)
					                           );
				}
				Debug.Log("purchaseID:"+purchases[i]);
			}
			Debug.Log("Constructor Ends ..!");
			Debug.Log("Soomla Test Num of Purchase items in Goods Array- "+SoomlaTest.goods.Length);
		}

		public int GetVersion() {
			return 0;
		}

		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{};
		}
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{ };
		}
		
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[]{};
		}

		
		public VirtualGood[] GetGoods() {
			Debug.Log("Get Goods call !");
			return goods;
		}
	}
}
