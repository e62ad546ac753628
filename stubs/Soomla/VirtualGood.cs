// Stand-in for the Soomla store: a good that can be bought.
namespace Soomla.Store;

public abstract class VirtualGood
{
	public string name;
	public string description;
	public string itemId;
	public PurchaseWithMarket purchaseType;

	protected VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType)
	{
		this.name = name;
		this.description = description;
		this.itemId = itemId;
		this.purchaseType = purchaseType;
	}
}
