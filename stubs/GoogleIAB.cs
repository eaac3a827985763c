// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). It answers unpaid: a purchase fails and an inventory query finds
// nothing owned, each answered on a later frame through GoogleIABManager's events. Only a test
// may put a SKU in ownedInTests, which makes its purchase succeed and its query find it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public class GoogleSkuInfo
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public static class GoogleIAB
{
	public static readonly HashSet<string> ownedInTests = new HashSet<string>();
	static GoogleIABManager manager;

	public static void init(string publicKey)
	{
		manager = new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB: query inventory");
		List<GooglePurchase> owned = skus.Where(ownedInTests.Contains).Select(s => new GooglePurchase { productId = s }).ToList();
		List<GoogleSkuInfo> infos = skus.Select(s => new GoogleSkuInfo { productId = s }).ToList();
		manager.Answer(() => GoogleIABManager.queryInventorySucceededEvent(owned, infos));
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("GoogleIAB: purchase " + sku);
		if (ownedInTests.Contains(sku))
		{
			manager.Answer(() => GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku }));
		}
		else
		{
			manager.Answer(() =>
			{
				Debug.Log("GoogleIAB: purchase " + sku + " failed, unpaid");
				GoogleIABManager.purchaseFailedEvent("unpaid", 1);
			});
		}
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;

	readonly List<KeyValuePair<float, Action>> answers = new List<KeyValuePair<float, Action>>();

	internal void Answer(Action answer)
	{
		answers.Add(new KeyValuePair<float, Action>(Time.time, answer));
	}

	void Update()
	{
		foreach (KeyValuePair<float, Action> answer in answers.Where(a => a.Key < Time.time).ToList())
		{
			answers.Remove(answer);
			answer.Value();
		}
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object thing)
		{
			Debug.Log(string.Join(", ", ((IEnumerable)thing).Cast<object>()));
		}
	}
}
