using System;
using UnityEngine;

namespace Soomla.Store.Example
{
    public class StoreAssets : IStoreAssets
    {
        /* 
         * (optional) Increment version if you would like update all 
         * item definitions but still keep their balances.
         * Note: Version being lowered is the same as being unchanged.
         */
        public int GetVersion() {
            return 0;
        }

        /** Virtual Currencies **/
        public const string COINS_CURRENCY_ITEM_ID = "currency_coins";

        /// <summary>
        /// Every pack refers to this currency by COINS_CURRENCY_ITEM_ID, so the id and the currency
        /// must stay matched.
        /// </summary>
        public static VirtualCurrency COINS_CURRENCY = new VirtualCurrency(
            "Coins",                                // name
            "",                                     // description
            COINS_CURRENCY_ITEM_ID                  // item id
        );

        /** Virtual Currency Packs **/
        public const string FIRST_PACK_PRODUCT_ID = "pack_1";
        /// <summary>
        /// These ids are compared as literal strings in EventHandler.onMarketPurchase, so renaming
        /// one means changing it there as well.
        /// </summary>
        public const string SECOND_PACK_PRODUCT_ID = "pack_2";
        public const string THIRD_PACK_PRODUCT_ID = "pack_3";

        /// <summary>
        /// The pack amounts 500, 1500 and 4500 are also added by hand in EventHandler and written
        /// into the PriceCoins labels; all three places must agree.
        /// </summary>
        public static VirtualCurrencyPack FIRST_PACK = new VirtualCurrencyPack(
            "Coins",                                // name
            "Purchase of an item",                  // description
            FIRST_PACK_PRODUCT_ID,                  // item id
            500,                                    // number of currencies in the pack
            COINS_CURRENCY_ITEM_ID,                 // the currency associated with this pack
            new PurchaseWithMarket(
                FIRST_PACK_PRODUCT_ID, 
                0.99)                               // purchase type (manifest defines method of purchase)
        );

        public static VirtualCurrencyPack SECOND_PACK = new VirtualCurrencyPack(
            "Coins",                                // name
            "Purchase of an item",                  // description
            SECOND_PACK_PRODUCT_ID,                 // item id
            1500,                                   // number of currencies in the pack
            COINS_CURRENCY_ITEM_ID,                 // the currency associated with this pack
            new PurchaseWithMarket(
                SECOND_PACK_PRODUCT_ID, 
                1.99)                               // purchase type (manifest defines method of purchase)
        );

        public static VirtualCurrencyPack THIRD_PACK = new VirtualCurrencyPack(
            "Coins",                                // name
            "Purchase of an item",                  // description
            THIRD_PACK_PRODUCT_ID,                  // item id
            4500,                                   // number of currencies in the pack
            COINS_CURRENCY_ITEM_ID,                 // the currency associated with this pack
            new PurchaseWithMarket(
                THIRD_PACK_PRODUCT_ID, 
                2.99)                               // purchase type (manifest defines method of purchase)
        );

        /** Virtual Goods **/
        // Note: LifeTimeVGs are non-consumable items (they don't have an amount).
        public const string CHAR1_PRODUCT_ID = "char1";
        /// <summary>
        /// Each charN purchase sets the prefs key one step higher, so char1 unlocks charTwo and
        /// char5 unlocks charSix.
        /// </summary>
        public const string CHAR2_PRODUCT_ID = "char2";
        public const string CHAR3_PRODUCT_ID = "char3";
        public const string CHAR4_PRODUCT_ID = "char4";
        public const string CHAR5_PRODUCT_ID = "char5";

        /// <summary>
        /// Lifetime goods are non-consumable, so each character is owned once; the name equals the
        /// item id.
        /// </summary>
        public static VirtualGood CHAR1 = new LifetimeVG(
            "char1",                                 // name
            "Purchase of an item",                  // description
            CHAR1_PRODUCT_ID,                            // item id
            new PurchaseWithMarket(
                    CHAR1_PRODUCT_ID, 
                    0.99)                               // purchase type (manifest defines method of purchase)

        );

        public static VirtualGood CHAR2 = new LifetimeVG(
            "char2",                                 // name
            "Purchase of an item",                  // description
            CHAR2_PRODUCT_ID,                            // item id
            new PurchaseWithMarket(
                    CHAR2_PRODUCT_ID, 
                    0.99)                               // purchase type (manifest defines method of purchase)
        );

        public static VirtualGood CHAR3 = new LifetimeVG(
            "char3",                                 // name
            "Purchase of an item",                  // description
            CHAR3_PRODUCT_ID,                            // item id
            new PurchaseWithMarket(
                    CHAR3_PRODUCT_ID, 
                    0.99)                               // purchase type (manifest defines method of purchase)
        );

        public static VirtualGood CHAR4 = new LifetimeVG(
            "char4",                                 // name
            "Purchase of an item",                  // description
            CHAR4_PRODUCT_ID,                            // item id
            new PurchaseWithMarket(
                    CHAR4_PRODUCT_ID, 
                    0.99)                               // purchase type (manifest defines method of purchase)
        );

        public static VirtualGood CHAR5 = new LifetimeVG(
            "char5",                                 // name
            "Purchase of an item",                  // description
            CHAR5_PRODUCT_ID,                            // item id
            new PurchaseWithMarket(
                    CHAR5_PRODUCT_ID, 
                    0.99)                               // purchase type (manifest defines method of purchase)
        );

        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[]{COINS_CURRENCY};
        }

        /// <summary>
        /// Only goods returned here are registered with the store, so a new character must be added
        /// to this array too.
        /// </summary>
        public VirtualGood[] GetGoods()
        {
            return new VirtualGood[]{ CHAR1, CHAR2, CHAR3, CHAR4, CHAR5};
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            // Packs left out of this array are not registered and cannot be priced in PriceCoins.
            return new VirtualCurrencyPack[]{ FIRST_PACK, SECOND_PACK, THIRD_PACK};
        }

        public VirtualCategory[] GetCategories()
        {
            // No categories are used; an empty array is returned rather than null.
            return new VirtualCategory[]{ };
        }
    }
}
