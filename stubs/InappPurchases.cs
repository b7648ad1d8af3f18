// Stand-in for the app store's billing. The store answers unpaid, so nothing is unlocked; a paid
// answer hands the purchase to the game's handler for that product.
using UnityEngine;

public class InappPurchases {
	public static InappPurchases instance = new InappPurchases ();
	public static string testId = "android.test.purchased";
	public static string purchaseAllCarsId = "all_cars";
	public static string purchaseRespawnAllTimeId = "respawn_all_time";
	public static string purchaseRepositionAllTimeId = "reposition_all_time";
	public static string purchaseAllLevelsId = "all_levels";
	public static int purchaseItemNo;
	public bool isTestMode;

	protected virtual bool paid (string productId) {
		return false;
	}

	public void Purchase (string productId) {
		if (!paid (productId)) {
			Debug.Log ("Purchase failed: " + productId + " was not paid");
			return;
		}
		int item = productId == testId ? purchaseItemNo : productId == purchaseAllCarsId ? 2 : productId == purchaseRespawnAllTimeId ? 3 : productId == purchaseRepositionAllTimeId ? 4 : productId == purchaseAllLevelsId ? 5 : 0;
		switch (item) {
		case 2:
			Store_Manager.st_manager.purchasedAllCars ();
			break;
		case 3:
			Game_Manager.instance.PurchasedSuccess_RespawnAllTime ();
			break;
		case 4:
			Game_Manager.instance.PurchasedSuccess_RepositionnAllTime ();
			break;
		case 5:
			Level_Screen.instance.PurchasedSucceed_AllLevels ();
			break;
		}
	}
}
