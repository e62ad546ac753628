// Stand-in for the Soomla store: Initialize keeps the goods of the assets.
using System.Collections.Generic;

namespace Soomla.Store;

public static class SoomlaStore
{
	internal static readonly Dictionary<string, VirtualGood> goods = new Dictionary<string, VirtualGood>();

	public static void Initialize(IStoreAssets storeAssets)
	{
		foreach (VirtualGood good in storeAssets.GetGoods())
			goods[good.itemId] = good;
		StoreEvents.StoreInitialized();
	}
}
