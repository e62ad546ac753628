// Stand-in for the Soomla store: a good bought with real money through the market.
namespace Soomla.Store;

public class PurchaseWithMarket
{
	public string productId;
	public double price;

	public PurchaseWithMarket(string productId, double price)
	{
		this.productId = productId;
		this.price = price;
	}
}
