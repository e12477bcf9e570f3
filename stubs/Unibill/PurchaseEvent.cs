// Billing stand-in (not rebuilt): a completed purchase.
/// <summary>
/// A completed purchase of one item.
/// </summary>
public class PurchaseEvent
{
	public PurchasableItem PurchasedItem;
}
