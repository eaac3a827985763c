using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void MenuStartWritesFirstRunDefaultsKeepsProgressAndShowsTheMenu()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(gameEnum.Money, 1234);
		PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
		Scene.Build(0);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train1unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train3unlocked));
		Assert.Equal("1234", GameObject.Find("Cash").guiText.text);
		Assert.True(Scene.OnScreen("Play") && Scene.OnScreen("Settings") && Scene.OnScreen("Money"));
		Assert.False(Scene.OnScreen("Levelhome"));
		Assert.Contains("Ad: interstitial for MENU_page", Host.printed);
	}
}
