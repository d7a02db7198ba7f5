// Stand-in for the Soomla store, a billing service that can't be had here. The market answers
// unpaid: no purchase goes through unless a test sets MarketAnswersPaid itself.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		VirtualGood[] GetGoods();
	}

	public class PurchaseWithMarket
	{
		public readonly string ProductId;

		/// <summary>
		/// The price is dropped in this stub; Soomla's PurchaseWithMarket keeps it with the product
		/// ID in its market item.
		/// </summary>
		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
		}
	}

	public class PurchasableVirtualItem
	{
		public readonly string ItemId;
		public readonly PurchaseWithMarket PurchaseType;

		public PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			ItemId = itemId;
			PurchaseType = purchaseType;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public static class SoomlaStore
	{
		public static bool MarketAnswersPaid;
		internal static VirtualGood[] goods = new VirtualGood[0];

		public static void Initialize(IStoreAssets assets)
		{
			goods = assets.GetGoods();
		}
	}

	public static class StoreEvents
	{
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static event Action<string> OnUnexpectedErrorInStore;

		/// <summary>
		/// Stub only: the market's answer is the MarketAnswersPaid flag, and an unpaid purchase
		/// just logs, raising none of Soomla's cancel or failure events.
		/// </summary>
		internal static void Purchase(VirtualGood good)
		{
			OnItemPurchaseStarted?.Invoke(good);
			OnMarketPurchaseStarted?.Invoke(good);
			if(!SoomlaStore.MarketAnswersPaid)
			{
				Debug.Log("Market: " + good.PurchaseType.ProductId + " not paid");
				return;
			}
			OnMarketPurchase?.Invoke(good, "", new Dictionary<string, string>());
			OnItemPurchased?.Invoke(good, "");
		}

		internal static void Error(string message)
		{
			OnUnexpectedErrorInStore?.Invoke(message);
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			VirtualGood good = SoomlaStore.goods.FirstOrDefault(g => g.ItemId == itemId);
			if(good == null)
			{
				StoreEvents.Error("no item " + itemId);
				return;
			}
			StoreEvents.Purchase(good);
		}
	}
}
