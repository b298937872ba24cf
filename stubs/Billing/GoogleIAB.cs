// Stand-in for Prime31's Google in-app billing plug-in: every purchase answers unpaid, unless a test's own
// call to GoogleIAB.TestAnswersPaid(true) makes it answer paid.
using System;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;

		internal static void Succeeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
	}

	public static class GoogleIAB
	{
		static bool answersPaid;

		public static void TestAnswersPaid(bool paid) { answersPaid = paid; }

		public static void init(string publicKey) { Debug.Log("[GoogleIAB] init"); }

		public static void queryInventory(string[] skus) { Debug.Log("[GoogleIAB] query inventory " + string.Join(", ", skus)); }

		public static void purchaseProduct(string sku)
		{
			if (answersPaid) {
				Debug.Log("[GoogleIAB] purchase " + sku + ": paid");
				GoogleIABManager.Succeeded(new GooglePurchase { productId = sku });
			} else {
				Debug.Log("[GoogleIAB] purchase " + sku + ": unpaid");
			}
		}
	}
}
