// Stand-in for the Soomla Store and its market (billing is not rebuilt): the catalogue loaded from
// the store assets, and a market that answers every purchase unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
    public static class StoreEvents
    {
        public static Action OnSoomlaStoreInitialized;
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
    }

    public static class SoomlaStore
    {
        public static void Initialize(IStoreAssets storeAssets)
        {
            StoreInfo.items = storeAssets.GetCurrencies().Cast<VirtualItem>()
                .Concat(storeAssets.GetGoods())
                .Concat(storeAssets.GetCurrencyPacks())
                .ToList();
            StoreEvents.OnSoomlaStoreInitialized?.Invoke();
        }
    }

    public static class StoreInfo
    {
        internal static List<VirtualItem> items = new List<VirtualItem>();

        public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId)
        {
            return items.OfType<PurchasableVirtualItem>().FirstOrDefault(
                item => item.PurchaseType is PurchaseWithMarket market && market.MarketItem.ProductId == productId);
        }
    }

    public static class StoreInventory
    {
        // Off: the market answers unpaid. Only a test's own call turns it on.
        public static bool marketPays;

        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = StoreInfo.items.OfType<PurchasableVirtualItem>().FirstOrDefault(i => i.ID == itemId);
            if (item == null)
            {
                throw new Exception("no purchasable item with id " + itemId);
            }
            if (!marketPays)
            {
                Engine.Print("market: purchase of " + itemId + " not paid");
                return;
            }
            Engine.Print("market: purchase of " + itemId + " paid");
            StoreEvents.OnMarketPurchase?.Invoke(item, string.Empty, new Dictionary<string, string>());
        }
    }
}
