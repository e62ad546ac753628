/*
 * Earned once StoreInventory holds a balance above zero of the item
 * PRStoreAssets.BUY_GAME_ITEM_ID.
 */
using UnityEngine;
using Soomla.Store;

public class AchievementBuyGame : Achievement {

	public AchievementBuyGame () {
		title = "Supporter";
		subtitle = "Buy the game";
	}

	protected override bool isEarned (AchievementManager manager) {
		return StoreInventory.GetItemBalance (PRStoreAssets.BUY_GAME_ITEM_ID) > 0;
	}
}
