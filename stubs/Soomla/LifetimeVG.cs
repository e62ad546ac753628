// Stand-in for the Soomla store: a good bought once for ever.
namespace Soomla.Store;

public class LifetimeVG : VirtualGood
{
	public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
		: base(name, description, itemId, purchaseType)
	{
	}
}
