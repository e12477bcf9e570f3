/*
 * On supported platforms, starts the Unity Analytics SDK. Where Unibill is available, it also
 * reports each completed purchase as an analytics transaction, and the handler is detached again
 * in OnDestroy.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using JohJSON;

public class HelloUnityAnalytics : MonoBehaviour
{
	private const string PROJECT_ID = "YOUR_UNITY_ANALYTICS_PROJECT_ID";

	private void Start()
	{
		if (PlatformSupport.UnityAnalyticsSupported)
		{
			Initialize();	
		}
	}

	private void Initialize()
	{
		if (PlatformSupport.UnityAnalyticsSupported)
		{
			UnityAnalytics.StartSDK(PROJECT_ID);
		}
		else
		{
			Destroy(this);
			return;
		}

		if (PlatformSupport.UnibillSupported)
		{
			Unibiller.onPurchaseCompleteEvent += OnPurchaseCompleteUnibill;
		}
	}

	private void OnPurchaseCompleteUnibill(PurchaseEvent purchaseEvent)
	{
		string receipt = purchaseEvent.PurchasedItem.receipt;
		string signature = null;
		
		// The stored receipt is parsed as JSON, and its json and signature fields replace the raw
		// receipt sent with the transaction.
		JSONNode node = JSONNode.CreateFromString(purchaseEvent.PurchasedItem.receipt);

		receipt = node["json"].asText;
		signature = node["signature"].asText;

		UnityAnalytics.Transaction(
			purchaseEvent.PurchasedItem.LocalId,
			purchaseEvent.PurchasedItem.priceInLocalCurrency, 
			purchaseEvent.PurchasedItem.isoCurrencySymbol, 
			receipt, signature);
	}

	private void OnDestroy()
	{
		if (PlatformSupport.UnibillSupported)
		{
			Unibiller.onPurchaseCompleteEvent -= OnPurchaseCompleteUnibill;
		}
	}
}
