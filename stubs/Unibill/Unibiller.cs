// Billing stand-in (not rebuilt): answers unpaid; only a test's own call completes a purchase.
using System;

/// <summary>
/// Billing entry point and its purchase event.
/// </summary>
public static class Unibiller
{
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;

	public static void CompletePurchase(PurchaseEvent purchaseEvent)
	{
		if (onPurchaseCompleteEvent != null)
			onPurchaseCompleteEvent(purchaseEvent);
	}
}
