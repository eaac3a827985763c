/*
 * Opens a store search for more games, or a Facebook share page whose u parameter carries the
 * escaped store link.
 */
using UnityEngine;

public static class GameConfigs2015
{
	public static void moreGames()
	{
	Application.OpenURL("https://play.google.com/store/search?q=pub:obrono&c=apps");
	}
	
	public static void shareNew()
	{
	Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.obrono.trainsim2015&hl=en"));
	}
}
