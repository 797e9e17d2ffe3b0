/*
 * Attaches handlers for store initialization and market purchases, then starts the store with the
 * StoreAssets catalogue. Each completed purchase is turned into PlayerPrefs changes: a character
 * flag, or more coins in stash. Subscribing comes before Initialize so the handlers are attached
 * before the store starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store.Example
{
    public class EventHandler : MonoBehaviour
    {
        void Start()
        {
            // You can add your own code when initialization is finished.
            StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;

            // You can add your own code when a purchase is completed.
            StoreEvents.OnMarketPurchase += onMarketPurchase;

            // Initialize store.
            SoomlaStore.Initialize(new StoreAssets()); // Load your IStoreAssets instance to begin using the SOOMLA SDK
        }

        

        /// <summary>
        /// Left empty, so initialization finishing triggers no action here.
        /// </summary>
        public void onSoomlaStoreInitialized()
        {
        }

        /// <summary>
        /// Each item ID matches at most one branch, since the IDs are distinct. Buying charN turns
        /// on the flag for the next character, so char1 sets charTwo. It also stores that
        /// character's number, 2 for char1, as charUnlockedLast and reloads sceneChar.
        /// </summary>
        public void onMarketPurchase(PurchasableVirtualItem pvi, String payload, Dictionary<string, string> extra)
        {
            if(pvi.ID == "char1") {
                PlayerPrefs.SetInt("charTwo", 1);
                PlayerPrefs.SetInt("charUnlockedLast", 2);
                Application.LoadLevel("sceneChar");
            }
            if(pvi.ID == "char2") {
                PlayerPrefs.SetInt("charThree", 1);
                PlayerPrefs.SetInt("charUnlockedLast", 3);
                Application.LoadLevel("sceneChar");
            }
            if(pvi.ID == "char3") {
                PlayerPrefs.SetInt("charFour", 1);
                PlayerPrefs.SetInt("charUnlockedLast", 4);
                Application.LoadLevel("sceneChar");
            }
            if(pvi.ID == "char4") {
                PlayerPrefs.SetInt("charFive", 1);
                PlayerPrefs.SetInt("charUnlockedLast", 5);
                Application.LoadLevel("sceneChar");
            }
            if(pvi.ID == "char5") {
                PlayerPrefs.SetInt("charSix", 1);
                PlayerPrefs.SetInt("charUnlockedLast", 6);
                Application.LoadLevel("sceneChar");
            }

            // The amounts added match the pack sizes in StoreAssets. For pack_1, a stash of 200
            // becomes 700, and the shared coinsText label is then rewritten from the stored value
            // rather than from a local sum.
            if(pvi.ID == "pack_1") {
                PlayerPrefs.SetInt("stash", PlayerPrefs.GetInt("stash", 0) + 500);
                StashManager.coinsText.text = string.Empty + PlayerPrefs.GetInt("stash", 0);
            }
            if(pvi.ID == "pack_2") {
                PlayerPrefs.SetInt("stash", PlayerPrefs.GetInt("stash", 0) + 1500);
                StashManager.coinsText.text = string.Empty + PlayerPrefs.GetInt("stash", 0);
            }
            if(pvi.ID == "pack_3") {
                PlayerPrefs.SetInt("stash", PlayerPrefs.GetInt("stash", 0) + 4500);
                StashManager.coinsText.text = string.Empty + PlayerPrefs.GetInt("stash", 0);
            }
        }
    }
}
