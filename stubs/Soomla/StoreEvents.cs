// Stand-in for the Soomla store: the events that it raises.
using System;

namespace Soomla.Store;

public static class StoreEvents
{
	public static event Action OnSoomlaStoreInitialized;

	internal static void StoreInitialized()
	{
		OnSoomlaStoreInitialized?.Invoke();
	}
}
