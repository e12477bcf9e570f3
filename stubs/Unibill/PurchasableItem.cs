// Billing stand-in (not rebuilt): an item that was bought.
/// <summary>
/// The item bought, its price and its receipt.
/// </summary>
public class PurchasableItem
{
	public string LocalId;
	public decimal priceInLocalCurrency;
	public string isoCurrencySymbol;
	public string receipt;
}
