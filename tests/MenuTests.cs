/*
 * Exercises the menu scene through a test host: each test builds a scene, taps named on-screen
 * objects, answers native dialogs, then checks stored prefs, what is on screen, static fields of
 * the menu classes and the lines the host printed. Purchases are counted from printed purchase
 * lines, and a purchase resolves as owned only when its SKU is in GoogleIAB.ownedInTests. Test
 * parallelization is turned off because the tests share static state such as PlayerPrefs, the
 * owned list, the printed lines and the screen size.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// Purchase lines are matched against these exact SKUs, so any SKU change in the store code
	/// must be copied here.
	/// </summary>
	const string NoAds = "com.obrono.trainsim2015.noads", AllLevels = "com.obrono.trainsim2015.unlockalllevels", AllTrains = "com.obrono.trainsim2015.unlockalltrains";

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test: first-run defaults
	/// get written again, and no purchase counts as owned unless the test adds its SKU.
	/// </summary>
	public MenuTests()
	{
		PlayerPrefs.DeleteAll();
		GoogleIAB.ownedInTests.Clear();
	}

	/// <summary>
	/// Names are tapped in order; the first one missing from the screen fails the test with its
	/// name, and the later names are not tapped.
	/// </summary>
	static void Tap(params string[] names)
	{
		foreach (string name in names)
		{
			Assert.True(Scene.Tap(name), name + " is not on screen");
		}
	}

	// A tap seen in one frame only, before what it starts can answer or settle.
	static void TapOneFrame(string name)
	{
		Host.Tap(Scene.Centre(name));
		Host.Frame();
	}

	/// <summary>
	/// Settling after the answer lets the dialog's result take effect before the test asserts.
	/// </summary>
	static void Answer(MNDialogResult result)
	{
		MobileNativeDialog.Answer(result);
		Scene.Settle();
	}

	/// <summary>
	/// Counts exact printed lines, so 0 means no purchase was started and each started purchase
	/// adds 1.
	/// </summary>
	static int Purchases(string sku)
	{
		return Host.printed.Count(p => p == "GoogleIAB: purchase " + sku);
	}

	static bool Shows(params string[] names)
	{
		return names.All(Scene.OnScreen);
	}

	/// <summary>
	/// Owned store items are expected to be dimmed to an alpha of .2.
	/// </summary>
	static float Alpha(string name)
	{
		return GameObject.Find(name).guiTexture.color.a;
	}

	[Fact]
	public void MenuStartWritesFirstRunDefaultsKeepsProgressAndShowsTheMenu()
	{
		// The seeded values must survive the first-run defaults: the cash shows 1234 and Train3
		// stays "true", while Train2 is set to "false".
		PlayerPrefs.SetInt(gameEnum.Money, 1234);
		PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
		Scene.Build(0);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train1unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train3unlocked));
		Assert.Equal("1234", GameObject.Find("Cash").guiText.text);
		Assert.True(Shows("Play", "Settings", "Money"));
		Assert.False(Scene.OnScreen("Levelhome"));
		Assert.Contains("Ad: interstitial for MENU_page", Host.printed);
	}

	[Fact]
	public void MenuStartScalesTheInsetsToTheScreenWidth()
	{
		Screen.width = 640;
		Screen.height = 360;
		// The screen size is static, so the finally block restores 1280x720 even if an assert
		// fails; otherwise the smaller size would leak into later tests.
		try
		{
			Scene.Build(0);
			Rect inset = GameObject.Find("Play").guiTexture.pixelInset;
			Assert.Equal(new[] { 50f, 30f }, new[] { inset.width, inset.height });
		}
		finally
		{
			Screen.width = 1280;
			Screen.height = 720;
		}
	}

	[Fact]
	public void BackFromAFinishedLevelOpensTheUpgradePageForTheNextLevel()
	{
		// Building with 3 expects Levelnumber 4, one past it, and the upgrade page in place of the
		// menu.
		Scene.Build(3);
		Assert.Equal(4, Menu.Levelnumber);
		Assert.True(Shows("Upgradehome", "Select"));
		Assert.False(Scene.OnScreen("Play"));
	}

	[Fact]
	public void SettingsPageOpensAndSethomeReturnsToTheMenu()
	{
		Scene.Build(0);
		Tap("Settings");
		Assert.True(Shows("Sethome", "Facebooks"));
		Assert.False(Scene.OnScreen("Play"));
		Tap("Sethome");
		Assert.True(Shows("Play"));
		Assert.False(Scene.OnScreen("Sethome"));
	}

	[Fact]
	public void LevelPageOpensScrollsAndReturns()
	{
		Scene.Build(0);
		Tap("Play", "Levelnext");
		Assert.True(Shows("Levelhome", "Level2"));
		Assert.False(Scene.OnScreen("Level1"));
		Tap("Levelprevious");
		Assert.True(Shows("Level1"));
		Tap("Levelhome");
		Assert.True(Shows("Play"));
		Assert.False(Scene.OnScreen("Level1"));
	}

	[Fact]
	public void AnOpenLevelOpensTheUpgradePageWithItsNumber()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Scene.Build(0);
		// With LevelsUnlocked at 3, two scrolls reach Level3, which is open, so no
		// unlock-all-levels purchase is printed.
		Tap("Play", "Levelnext", "Levelnext", "Level3");
		Assert.Equal(3, Menu.Levelnumber);
		Assert.True(Shows("Upgradehome", "Select"));
		Assert.Equal(0, Purchases(AllLevels));
	}

	[Fact]
	public void NextAndPreviousChangeTheTrainItsBogiesAndTheSelectTexture()
	{
		Scene.Build(0);
		// Train 2 is locked on a fresh start, so Select shows the Lock texture; GameObject.Find
		// returns only active objects, so Engine1 must be hidden or gone.
		Tap("Play", "Level1", "Next");
		Assert.Equal(2, Menu.Trainnumber);
		Assert.True(GameObject.Find("Engine2").activeSelf && GameObject.Find("Bogies2").activeSelf);
		Assert.Null(GameObject.Find("Engine1"));
		Assert.Equal("Lock", GameObject.Find("Select").guiTexture.texture.name);
		Tap("Previous");
		Assert.True(GameObject.Find("Engine1").activeSelf && GameObject.Find("Bogies1").activeSelf);
		Assert.Equal("Unlock", GameObject.Find("Select").guiTexture.texture.name);
	}

	[Fact]
	public void UpgradebuyBuysTheTrainWithCash()
	{
		PlayerPrefs.SetInt(gameEnum.Money, 30000);
		Scene.Build(0);
		// Buying train 2 takes 30000 down to 5000, a price of 25000, and both the stored money and
		// the Cash text must change.
		Tap("Play", "Level1", "Next", "Upgradebuy");
		Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal("5000", GameObject.Find("Cash").guiText.text);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal("Unlock", GameObject.Find("Select").guiTexture.texture.name);
	}

	[Fact]
	public void SelectStartsAnUnlockedTrainsLevelOrOffersTheTrainsAndUpgradehomeReturns()
	{
		Scene.Build(0);
		// Select on the unlocked train 1 loads the Loading scene with LEVEL1; on the locked train
		// 2 it starts the all-trains purchase.
		Tap("Play", "Level1", "Select");
		Assert.Equal("LEVEL1", loading.levelname);
		Assert.Equal("Loading", Application.loadedLevelName);
		Tap("Next", "Select");
		Assert.Equal(1, Purchases(AllTrains));
		Tap("Upgradehome");
		Assert.True(Shows("Levelhome", "Level1"));
		Assert.False(Scene.OnScreen("Select"));
	}

	[Fact]
	public void MoneyOpensTheStoreOverTheMenuAndStorehomeBringsItBack()
	{
		Scene.Build(0);
		Tap("Money");
		Assert.True(Shows("Storehome", "Noads", "Unlockalllevelss", "Unlockalltrains"));
		Assert.False(Scene.OnScreen("Play"));
		Tap("Storehome");
		Assert.True(Shows("Play", "Settings"));
		Assert.False(Scene.OnScreen("Storehome"));
	}

	[Fact]
	public void AnOwnedPurchaseFromTheMenuGrantsAndDimsTheItem()
	{
		Scene.Build(0);
		// The SKU is marked owned only after the build, so the grant comes from the tap and not
		// from the restore at start.
		GoogleIAB.ownedInTests.Add(NoAds);
		Tap("NoAds");
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Equal(.2f, Alpha("Noads"));
		Assert.False(Storepage.onTimeclick);
	}

	[Fact]
	public void TheLevelsPopupsYesStartsThePurchase()
	{
		Scene.Build(0);
		Tap("Play");
		// Play opens exactly one native dialog, and Yes on it starts the unlock-all-levels
		// purchase.
		Assert.Single(MobileNativeDialog.open);
		Answer(MNDialogResult.YES);
		Assert.Equal(1, Purchases(AllLevels));
	}

	[Fact]
	public void LinksOpenTheStoreTheMakersGamesAndASharePage()
	{
		Scene.Build(0);
		// Settings only changes the page; the other four taps each print one OpenURL, and
		// Moregames and Setmoregames open the same link.
		Tap("RateUs", "Moregames", "Settings", "Facebooks", "Setmoregames");
		Assert.Equal(new[]
		{
			"OpenURL https://play.google.com/store/apps/details?id=com.obrono.trainsim2015&hl=en",
			"OpenURL https://play.google.com/store/search?q=pub:obrono&c=apps",
			"OpenURL https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.obrono.trainsim2015%26hl%3Den",
			"OpenURL https://play.google.com/store/search?q=pub:obrono&c=apps",
		}, Host.printed.Where(p => p.StartsWith("OpenURL")));
	}

	[Fact]
	public void TrainPricesMustBeExceededAndAnUnlockedTrainIsNotBoughtAgain()
	{
		// 50000 buys neither train: train 2 is already unlocked and is not charged again, and
		// train 3 stays locked because 50000 does not exceed its price.
		PlayerPrefs.SetInt(gameEnum.Money, 50000);
		PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
		Scene.Build(0);
		Tap("Play", "Level1", "Next", "Upgradebuy");
		Assert.Equal(50000, PlayerPrefs.GetInt(gameEnum.Money));
		Tap("Next", "Upgradebuy");
		Assert.Equal(50000, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train3unlocked));
	}

	[Fact]
	public void TrainnumberStaysWithinOneToFiveAndLevelsDragWithinMinusNineToZero()
	{
		Scene.Build(0);
		// Scrolling back from the first page keeps x at 0, and ten scrolls forward stop at -9;
		// Previous from train 1 stays at 1, and five Nexts stop at 5, not 6.
		Tap("Play", "Levelprevious");
		Assert.Equal(0, GameObject.Find("LevelsDrag").transform.position.x);
		Tap(Enumerable.Repeat("Levelnext", 10).ToArray());
		Assert.Equal(-9, GameObject.Find("LevelsDrag").transform.position.x);
		Tap("Levelplay", "Previous");
		Assert.Equal(1, Menu.Trainnumber);
		Tap(Enumerable.Repeat("Next", 5).ToArray());
		Assert.Equal(5, Menu.Trainnumber);
	}

	[Fact]
	public void ALevelAboveLevelsUnlockedStartsTheUnlockAllLevelsPurchase()
	{
		// Level3 is above LevelsUnlocked 2, so the tap starts the purchase and the level page
		// stays up.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Scene.Build(0);
		Tap("Play", "Levelnext", "Levelnext", "Level3");
		Assert.Equal(1, Purchases(AllLevels));
		Assert.True(Shows("Levelhome", "Level3"));
		Assert.False(Scene.OnScreen("Upgradehome"));
	}

	[Fact]
	public void StorehomeBringsBackExactlyThePageMoneyCoveredAndNothingTwice()
	{
		Scene.Build(0);
		// Storehome brings back the level page that Money covered, not the main menu.
		Tap("Play", "Money", "Storehome");
		Assert.True(Shows("Levelhome", "Level1"));
		Assert.False(Scene.OnScreen("Play") || Scene.OnScreen("Upgradehome") || Scene.OnScreen("Storehome"));
		Tap("Level1", "Money");
		// Two one-frame taps on Storehome must restore the upgrade page once, and the popup line
		// count stays at two.
		TapOneFrame("Storehome");
		TapOneFrame("Storehome");
		Scene.Settle();
		Assert.True(Shows("Upgradehome", "Select"));
		Assert.False(Scene.OnScreen("Levelhome") || Scene.OnScreen("Storehome"));
		Assert.Equal(2, Host.printed.Count(p => p == "Native Popup2"));
	}

	[Fact]
	public void APendingPurchaseBlocksASecondUntilAnsweredAndUnpaidGrantsNothing()
	{
		Scene.Build(0);
		// The second tap arrives while the first purchase is pending, so it is ignored; once
		// settled, the unowned NoAds purchase clears the flag and grants nothing.
		TapOneFrame("NoAds");
		TapOneFrame("UnlockAllLevels");
		Assert.Equal(1, Purchases(NoAds));
		Assert.Equal(0, Purchases(AllLevels));
		Scene.Settle();
		Assert.False(Storepage.onTimeclick);
		Tap("UnlockAllLevels");
		// This purchase is not owned either, so LevelsUnlocked stays 1.
		Assert.Equal(1, Purchases(AllLevels));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.NotEqual("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
	}

	[Fact]
	public void AnOwnedStoreItemIsGrantedAndDimmedAndOwnedItemsAreRestoredAtStart()
	{
		// The SKU is owned before the build, so the restore at start grants it; AllTrains is added
		// later, so its grant must come from the store tap and unlock Train5.
		GoogleIAB.ownedInTests.Add(NoAds);
		Scene.Build(0);
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Equal(.2f, Alpha("Noads"));
		GoogleIAB.ownedInTests.Add(AllTrains);
		Tap("Money", "Unlockalltrains");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train5unlocked));
		Assert.Equal(.2f, Alpha("Unlockalltrains"));
	}

	[Fact]
	public void APopupsNoStartsNoPurchaseAndTheTrainsPopupsYesStartsOne()
	{
		Scene.Build(0);
		Tap("Play");
		Answer(MNDialogResult.NO);
		Assert.Equal(0, Purchases(AllLevels));
		Tap("Level1");
		Answer(MNDialogResult.YES);
		Assert.Equal(1, Purchases(AllTrains));
	}

	[Fact]
	public void NoMenuAdOnceNoAdsIsDone()
	{
		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		Scene.Build(0);
		// With NoAdsDone set, no line starting with "Ad:" may be printed.
		Assert.DoesNotContain(Host.printed, p => p.StartsWith("Ad:"));
	}
}
