/*
 * Tests store purchases end to end: each test sets preferences and starts components through Run,
 * buys an item, then checks stored preferences, on-screen text and the engine log. A purchase only
 * goes through once StoreInventory.marketPays is true.
 */
using System.Linq;
using Soomla.Store;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : EngineTest
{
	[Fact]
	public void CharacterSelectBuysALockedCharacter()
	{
		StoreInventory.marketPays = true;
		Run("EventHandler", "currentChar=2", "LoadCurrentChar", "LoadCurrentChar.SelectCenter");
		// With currentChar at 2, selecting the center character buys and unlocks character two.
		Assert.Equal((1, 2), (Pref("charTwo"), Pref("charUnlockedLast")));
		Assert.Contains("[0.00] load sceneChar", Engine.log);
	}

	[Fact]
	public void UnpaidPurchaseChangesNothing()
	{
		Run("stash=100", "EventHandler", "StashManager", "currentChar=6", "LoadCurrentChar", "LoadCurrentChar.SelectCenter");
		// marketPays is not set here, so this purchase goes unpaid.
		StoreInventory.BuyItem("pack_1");
		Assert.Contains("[0.00] market: purchase of char5 not paid", Engine.log);
		// An unpaid purchase leaves the unlock flag at -1 and keeps the stash and its label at
		// 100.
		Assert.Equal((-1, 100, "100"), (Pref("charSix"), Pref("stash"), StashManager.coinsText.text));
	}

	[Theory]
	[InlineData("char1", "charTwo", 2)]
	[InlineData("char2", "charThree", 3)]
	[InlineData("char3", "charFour", 4)]
	[InlineData("char4", "charFive", 5)]
	[InlineData("char5", "charSix", 6)]
	public void PaidCharacterUnlocks(string item, string key, int unlockedLast)
	{
		StoreInventory.marketPays = true;
		Run("EventHandler");
		StoreInventory.BuyItem(item);
		Assert.Equal((1, unlockedLast), (Pref(key), Pref("charUnlockedLast")));
		Assert.Equal("[0.00] load sceneChar", Engine.log.Last());
	}

	[Theory]
	[InlineData("pack_1", 600)]
	[InlineData("pack_2", 1600)]
	[InlineData("pack_3", 4600)]
	public void PaidPackAddsCoinsToTheLabel(string item, int stash)
	{
		StoreInventory.marketPays = true;
		Run("stash=100", "EventHandler", "StashManager");
		StoreInventory.BuyItem(item);
		Assert.Equal(stash, Pref("stash"));
		Assert.Equal(stash.ToString(), Last<StashManager>().GetComponent<Text>().text);
	}

	[Fact]
	public void CoinPricesComeFromTheCatalogue()
	{
		Run("EventHandler", "PriceCoins");
		PriceCoins prices = Last<PriceCoins>();
		Assert.Equal(("500 coins\n0.99", "1500 coins\n1.99", "4500 coins\n2.99"), (prices.price1.text, prices.price2.text, prices.price3.text));
	}
}
