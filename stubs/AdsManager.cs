// Stand-in for the ad networks: shows no ad and prints what it would show or hide. A rewarded
// video counts as watched; the reward goes to the store while it is open, else to the level.
using UnityEngine;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();

	public void showBanner () { Debug.Log ("Ad: show banner"); }
	public void hideBanner () { Debug.Log ("Ad: hide banner"); }
	public void showNativeAds (string size) { Debug.Log ("Ad: show " + size + " native ad"); }
	public void hideLargeNativeAd () { Debug.Log ("Ad: hide large native ad"); }
	public void ShowInterstitail () { Debug.Log ("Ad: show interstitial"); }
	public void HideAdmobInterstitial () { Debug.Log ("Ad: hide interstitial"); }
	public void showUnityAdmob () { Debug.Log ("Ad: show pop-up ad"); }

	public void ShowRewardedUnityADS () {
		Debug.Log ("Ad: rewarded video watched");
		if (Store_Manager.isStoreVideo) {
			Store_Manager.st_manager.grant_reward ();
		} else {
			Game_Manager.instance.grant_Reward_InGamePlay ();
		}
	}
}
