/*
 * Fills the three coin-pack price labels when the scene starts. It looks up each pack in the store
 * catalogue by its product ID, reads its market price, and writes a fixed coin amount above that
 * price.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Soomla.Store.Example
{
    public class PriceCoins : MonoBehaviour
    {
        public Text price1;
        public Text price2;
        public Text price3;
        void Start()
        {
            // Get prices from store.
            PurchasableVirtualItem item = StoreInfo.GetPurchasableItemWithProductId(StoreAssets.FIRST_PACK_PRODUCT_ID);
            PurchasableVirtualItem item2 = StoreInfo.GetPurchasableItemWithProductId(StoreAssets.SECOND_PACK_PRODUCT_ID);
            PurchasableVirtualItem item3 = StoreInfo.GetPurchasableItemWithProductId(StoreAssets.THIRD_PACK_PRODUCT_ID);

            // The direct cast requires each pack to be bought through the market, as StoreAssets
            // defines them. A pack with any other purchase type would throw InvalidCastException
            // here.
            MarketItem marketItem = ((PurchaseWithMarket)item.PurchaseType).MarketItem;
            MarketItem marketItem2 = ((PurchaseWithMarket)item2.PurchaseType).MarketItem;
            MarketItem marketItem3 = ((PurchaseWithMarket)item3.PurchaseType).MarketItem;

            // Uses the market's price-and-currency text when it is not null; otherwise it falls
            // back to the catalogue price, such as 0.99 for pack_1.
            string price = marketItem.MarketPriceAndCurrency != null ? marketItem.MarketPriceAndCurrency : marketItem.Price.ToString();
            string price2 = marketItem2.MarketPriceAndCurrency != null ? marketItem2.MarketPriceAndCurrency : marketItem2.Price.ToString();
            string price3 = marketItem3.MarketPriceAndCurrency != null ? marketItem3.MarketPriceAndCurrency : marketItem3.Price.ToString();

            // Fill in UI with price.
            price1.text = "500 coins" + "\n" + price;
            // "this." is required here because the locals price2 and price3 hide the fields with
            // the same names.
            this.price2.text = "1500 coins" + "\n" + price2;
            this.price3.text = "4500 coins" + "\n" + price3;
        }
    }
}
