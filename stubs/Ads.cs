// Stand-in for the ad network: showing an interstitial prints it.
using UnityEngine;

public static class Ads
{
	public static void showInterstitial(string placement)
	{
		Debug.Log("Ad: interstitial for " + placement);
	}
}
