/*
 * Shows an interstitial ad for the named page unless the NoAdsDone preference is exactly the
 * string true.
 */
using UnityEngine;

public class gameConfigs : MonoBehaviour
{

public static gameConfigs mee;

public const string MENU_page = "MENU_page";
public const string NoAdsDone = "NoAdsDone";

	void Awake ()
	{
	mee = this;
	}
	
	public void runActions(string page)
	{
	if(PlayerPrefs.GetString(NoAdsDone) != "true"){
		Ads.showInterstitial(page);
	}
	}
}
