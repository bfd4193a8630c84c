// Stand-in for the Google Play in-app billing plug-in: no store is reached. Each call is written to
// the player log and kept in calls; a purchase never completes, so it answers unpaid and adds no coins.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB {
	public static readonly List<string> calls = new List<string>();

	static void Log(string call) {
		calls.Add(call);
		MonoBehaviour.print("GoogleIAB." + call);
	}

	public static void init(string publicKey) {
		Log("init");
	}

	public static void queryInventory(string[] skus) {
		Log("queryInventory " + string.Join(",", skus));
	}

	public static void purchaseProduct(string sku) {
		Log("purchaseProduct " + sku);
	}
}
