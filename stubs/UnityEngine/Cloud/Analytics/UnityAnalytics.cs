// Analytics service stand-in (not rebuilt): logs and keeps what it is given; nothing is sent.
namespace UnityEngine.Cloud.Analytics
{
	/// <summary>
	/// Analytics start and transactions.
	/// </summary>
	public static class UnityAnalytics
	{
		public static string projectId;
		public static string lastTransaction;

		public static void StartSDK(string appId)
		{
			projectId = appId;
			Debug.Log("Analytics started: " + appId);
		}

		public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
		{
			lastTransaction = productId + " " + amount + " " + currency + " " + receiptPurchaseData + " " + signature;
			Debug.Log("Analytics transaction: " + lastTransaction);
		}
	}
}
