/*
 * Exercises the store through clicks on a Shop object. Browsing wraps over six arrows and four
 * bows. Buy and equip read and write coins, stock and picks in the save, and Escape closes
 * overlays from the top down before leaving the store. Some tests set Store.x directly to choose
 * an item without browsing.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StoreTests
{
	static Session Shop(int level, params string[] save) { return Start(level, save).Run("add Shop Store StatsControl", "wait 0.1"); }

	[Fact]
	public void StoreBrowsingWrapsAndShowsEachItem()
	{
		Session s = Shop(3);
		string[] arrows = { "Sweeper", "Splashier", "Skidder", "Smasher", "Splinter", "Striker" };
		string[] arrowPrices = { "0", "200", "300", "400", "500", "100" };
		// Six right clicks walk indices 1 to 5 and then wrap to 0. At index 0 the equipped marker
		// takes the place of the About button.
		for (int i = 1; i <= 6; i++)
		{
			s.Run("click Shop.RightBtnFunc");
			Assert.Equal(arrows[i % 6], Label("arrowbowText"));
			Assert.Equal(arrowPrices[i % 6], Label("priceText"));
			Assert.Equal(i % 6 != 0, Shown("AboutButton"));
			Assert.Equal(i % 6 == 0, Shown("equippedArrow"));
		}
		// Left from index 0 wraps to the last arrow, Striker.
		s.Run("click Shop.LeftBtnFunc");
		Assert.Equal("Striker", Label("arrowbowText"));
		Assert.Equal("arrowsNew0", Obj("arrow1").transform.GetChild(0).renderer.material.name);
		Assert.Contains("hunting mode", Label("AboutText"));
		s.Run("click Shop.AboutDialogActive");
		Assert.True(Shown("AboutDialog"));
		s.Run("click Shop.storeBows");
		Assert.True(Shown("bowsParent") && !Shown("arrowsParent") && Shown("bowStoreGfx"));
		string[] bows = { "Accurate Fox", "Killer Wave", "Air Splitter", "Instant Destructor" };
		string[] bowPrices = { "0", "2000", "3000", "1000" };
		// Bow index i shows model bow(i+1), and the buy button is hidden only at index 0.
		for (int i = 1; i <= 4; i++)
		{
			s.Run("click Shop.RightBtnFunc");
			Assert.Equal(bows[i % 4], Label("arrowbowText"));
			Assert.Equal(bowPrices[i % 4], Label("priceText"));
			Assert.True(Shown("bow" + (i % 4 + 1)));
			Assert.Equal(i % 4 != 0, Shown("buyBtnBow"));
		}
		s.Run("click Shop.LeftBtnFunc");
		Assert.Equal("Instant Destructor", Label("arrowbowText"));
	}

	[Fact]
	public void EscapeClosesTheTopmostFirstThenLeavesTheStore()
	{
		Session s = Shop(1).Run("click Shop.storeBows");
		Assert.True(Shown("proceedBtn") && !Shown("NextBtn"));
		// Each Escape closes only the topmost overlay: bundles first, then the empty dialog, then
		// About, and after that the bows go back to the arrows.
		s.Run("click Shop.BundlePkgsActive", "click Shop.emptyDialogActive", "click Shop.AboutDialogActive", "key Escape");
		Assert.False(Shown("BundlesGrafix"));
		Assert.True(Shown("EmptyDialog") && Shown("AboutDialog"));
		s.Run("key Escape");
		Assert.True(!Shown("EmptyDialog") && Shown("AboutDialog"));
		s.Run("key Escape");
		Assert.True(!Shown("AboutDialog") && Get<Store>("Shop").BowWind);
		s.Run("key Escape");
		Assert.True(Store.ArrowWind && Shown("NextBtn") && Shown("arrowsParent"));
		// With time paused and storeGrafix on, Escape leaves the store. The gameplay cameras
		// return, time resumes at 1 and isGUI is set.
		Time.timeScale = 0;
		s.Run("on storeGrafix", "key Escape");
		Assert.True(!Shown("storeGrafix") && Shown("topBar") && Shown("playerCam") && !Shown("storeCam"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameController.isGUI);
	}

	[Fact]
	public void BowsAreBoughtOnceArrowsAgainAndAgain()
	{
		// Splashier costs 200, so two buys give 2 arrows and 5000 becomes 4600. Killer Wave then
		// takes 2000, and a second bow buy is refused with no charge.
		Session s = Shop(1, "totalCoins=5000").Run("click Shop.RightBtnFunc", "click Shop.Buy", "click Shop.Buy");
		Assert.Equal("2", Saved("noOfArrows1"));
		Assert.Equal("4600", Saved("totalCoins"));
		Assert.True(Shown("itemPurchased") && !Shown("EmptyDialog"));
		s.Run("click Shop.storeBows", "click Shop.RightBtnFunc", "click Shop.Buy");
		Assert.Equal("true", Saved("bow2"));
		Assert.Equal("2600", Saved("totalCoins"));
		s.Run("click Shop.Buy");
		Assert.True(Shown("EmptyDialog"));
		Assert.Equal("2600", Saved("totalCoins"));
		// The health kit and fire arrows together cost 750, taking 2600 down to 1850.
		s.Run("click Shop.BuyLifeFunc", "click Shop.fireEffectsPurchase");
		Assert.Equal("1", Saved("noOfHealthKit"));
		Assert.Equal("3", Saved("noOfFireArrow"));
		Assert.Equal("1850", Saved("totalCoins"));
		Assert.Equal("1850", Label("coinsTextForStore"));
		s.Run("add itemPurchased itemPurchaseFalse", "wait 0.1");
		Assert.True(Shown("itemPurchased"));
		// itemPurchaseFalse hides itemPurchased only once this image is fully transparent.
		Get<UnityEngine.UI.Image>("itempurchase").color = new Color(1, 1, 1, 0);
		s.Run("wait 0.1");
		Assert.False(Shown("itemPurchased"));
	}

	[Theory]
	[InlineData(false, 3, 1000, "", "bow1")]
	[InlineData(false, 1, 2000, "", "bow2")]
	[InlineData(false, 2, 3000, "", "bow3")]
	[InlineData(false, 2, 2999, "", null)]
	[InlineData(false, 3, 5000, "bow1", null)]
	[InlineData(false, 0, 5000, "", null)]
	[InlineData(true, 5, 100, "", "noOfArrows5")]
	[InlineData(true, 1, 200, "", "noOfArrows1")]
	[InlineData(true, 2, 300, "", "noOfArrows2")]
	[InlineData(true, 3, 400, "", "noOfArrows3")]
	[InlineData(true, 4, 500, "", "noOfArrows4")]
	[InlineData(true, 4, 499, "", null)]
	[InlineData(true, 0, 5000, "", null)]
	public void BuyChargesOnlyWhatItGives(bool arrows, int item, int coins, string owned, string gives)
	{
		Session s = Shop(1, "totalCoins=" + coins, owned + "=true");
		if (!arrows) s.Run("click Shop.storeBows");
		Store.x = item;
		s.Run("click Shop.Buy");
		// A null in gives means the buy is refused: coins stay the same and the empty dialog
		// shows. The refusals here are one coin short (2999 for 3000, 499 for 500), an owned bow,
		// and item 0.
		int price = new[] { 0, arrows ? 200 : 2000, arrows ? 300 : 3000, arrows ? 400 : 1000, 500, 100 }[item];
		Assert.Equal(gives == null ? coins : coins - price, int.Parse(Saved("totalCoins")));
		Assert.Equal(gives == null, Shown("EmptyDialog"));
		if (gives != null) Assert.Equal(arrows ? "1" : "true", Saved(gives));
		if (arrows && gives != null) Assert.Equal(1, StatsControl.noOfArrows);
	}

	[Fact]
	public void BuyingWithShortCoinsShowsTheEmptyDialog()
	{
		Shop(1, "totalCoins=100").Run("click Shop.BuyLifeFunc", "click Shop.fireEffectsPurchase");
		Assert.True(Shown("EmptyDialog"));
		Assert.Equal("100", Pref("totalCoins"));
		Assert.Null(Pref("noOfHealthKit"));
	}

	[Fact]
	public void EquippingSetsThePickAndSwapsTheWeapon()
	{
		// On level 3 with 2 of arrow 4 saved, equipping Striker, which has no saved stock, leaves
		// the pick at 0. Smasher then picks 4 and loads its 2 arrows.
		Session s = Start(3, "noOfArrows4=2").Run("add Game GameController StatsControl", "add fireBtn FireButton", "add Shop Store", "wait 0.1");
		s.Run("click Shop.LeftBtnFunc", "click Shop.equipedGet");
		Assert.Equal("0", Saved("ArrowPick") ?? "0");
		s.Run("click Shop.LeftBtnFunc", "click Shop.equipedGet");
		Assert.Equal("4", Saved("ArrowPick"));
		Assert.Equal(2, StatsControl.noOfArrows);
		Assert.Equal("1", Saved("currentArr"));
		Assert.Equal("arrowsNew4", Obj("arrow1").transform.GetChild(1).renderer.material.name);
		// Two right clicks return to index 0, whose equip restores arrow 0's pick and count.
		s.Run("click Shop.RightBtnFunc", "click Shop.RightBtnFunc", "click Shop.equipedGet");
		Assert.Equal("0", Saved("ArrowPick"));
		Assert.Equal("0", Saved("currentArr"));
		Assert.Equal(StatsControl.noOfArrows0, StatsControl.noOfArrows);
		s.Run("click Shop.storeBows", "click Shop.RightBtnFunc", "click Shop.equipedGet");
		Assert.Equal("1", Saved("BowPick"));
		Assert.Equal(1, GameController.weaponCount);
		Assert.True(Shown("bow2") && !Shown("bow4") && Shown("equippedBow"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void APaidArrowWithNoStockIsNotPicked(int item)
	{
		// A paid arrow with zero stock leaves ArrowPick at 0 and the level unchanged.
		Session s = Shop(1, "ArrowPick=0", "noOfArrows" + item + "=0");
		Store.x = item;
		s.Run("click Shop.equipedGet");
		Assert.Equal("0", Saved("ArrowPick"));
		Assert.Equal(0, FireButton.weaponCountArrow);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BundlesCreditCoinsAndTheRewardIsGivenOnce()
	{
		// Bundles slow time to 0.01 and clear isGUI. The three bundles add 5000, 12000 and 30000,
		// so 100 grows to 47100.
		Session s = Shop(1, "totalCoins=100").Run("click Shop.BundlePkgsActive");
		Assert.True(Shown("BundlesGrafix"));
		Assert.Equal(0.01f, Time.timeScale);
		Assert.False(GameController.isGUI);
		s.Run("click Shop.Bundle1Func");
		Assert.Equal("5100", Saved("totalCoins"));
		s.Run("click Shop.Bundle2Func");
		Assert.Equal("17100", Saved("totalCoins"));
		s.Run("click Shop.Bundle3Func");
		Assert.Equal("47100", Saved("totalCoins"));
		Assert.Equal("47100", Label("coinsTextForBundle"));
		// Back with StoreGrafix on resumes time but keeps isGUI false. With it off, a second back
		// sets isGUI.
		s.Run("on StoreGrafix", "click Shop.InappBackFunc");
		Assert.False(Shown("BundlesGrafix"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameController.isGUI);
		s.Run("off StoreGrafix", "click Shop.InappBackFunc");
		Assert.True(GameController.isGUI);

		// A pending reward adds 100 once at start, clears its flag and logs the new total.
		Shop(1, "totalCoins=100", "GetReward=true").Run("wait 0.5");
		Assert.Equal("200", Saved("totalCoins"));
		Assert.Equal("false", Saved("GetReward"));
		Assert.Contains("coins 200", Output.ToString());
	}
}
