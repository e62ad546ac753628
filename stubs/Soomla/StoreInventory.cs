// Stand-in for the Soomla store, answering unpaid: a market purchase is started and never
// completed, so a balance stays 0 unless a test gives the item.
using System;
using System.Collections.Generic;

namespace Soomla.Store;

public static class StoreInventory
{
	static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

	public static int GetItemBalance(string itemId)
	{
		return balances.TryGetValue(itemId, out int balance) ? balance : 0;
	}

	public static void BuyItem(string itemId)
	{
		string product = SoomlaStore.goods.TryGetValue(itemId, out VirtualGood good) ? good.purchaseType.productId : itemId;
		Console.Error.WriteLine("Store: market purchase of " + product + " started; this stand-in's market never completes it.");
	}

	/// <summary>Gives an item, for a test's own call only.</summary>
	public static void GiveItem(string itemId, int amount)
	{
		balances[itemId] = GetItemBalance(itemId) + amount;
	}
}
