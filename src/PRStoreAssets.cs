using Soomla.Store;

/** 
 *  Defines and builds the StoreAssets used by Soomla
 */ 
public class PRStoreAssets : IStoreAssets
{
	public int GetVersion() {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[]{};
    }

    public VirtualGood[] GetGoods() {
        return new VirtualGood[]{BUY_GAME_LTVG};
    }

    public VirtualCurrencyPack[] GetCurrencyPacks() {
        return new VirtualCurrencyPack[]{};
    }

    public VirtualCategory[] GetCategories() {
        return new VirtualCategory[]{};
    }

    /** Static fields*/

    public const string BUY_GAME_LTVG_ID = "buy_game_productid"; //Buy game ID
    /// <summary>
    /// Must match the item id passed to LifetimeVG and the id LicenceManager queries.
    /// </summary>
    public const string BUY_GAME_ITEM_ID = "BuyGameID"; //Buy game LTVG item ID

    /// <summary>
    /// A lifetime good is owned at most once, so its balance reads as 0 or 1.
    /// </summary>
    public static VirtualGood BUY_GAME_LTVG = new LifetimeVG(
            "Buy game",							// name
            "Buy the game to support us!",		// description
            "BuyGameID", 						// item id
            new PurchaseWithMarket(BUY_GAME_LTVG_ID, 0.99));	// the way this virtual good is purchased
}
