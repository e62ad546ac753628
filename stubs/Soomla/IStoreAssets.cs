// Stand-in for the Soomla store, a billing service that can't be had here: the assets that a
// game gives the store.
namespace Soomla.Store;

public interface IStoreAssets
{
	int GetVersion();
	VirtualCurrency[] GetCurrencies();
	VirtualGood[] GetGoods();
	VirtualCurrencyPack[] GetCurrencyPacks();
	VirtualCategory[] GetCategories();
}
