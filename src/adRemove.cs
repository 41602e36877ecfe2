/*
 * Every frame after SoomlaStore initializes, checks whether the ad remover item has a balance
 * above zero. The first time it does, this sets the static flag and has LoadAd._scriptAccess hide
 * the banner and destroy the interstitial.
 */
using UnityEngine;
using Soomla.Store;

public class adRemove : MonoBehaviour
{
	public static bool adRemovedFromGame;
	public const string AdRemoverItemId = "com.welneno.hathrajlah.removeadtest";
	public bool removedAds = false;
	public bool adRemovedFromGame1 = false;
	public int adremoverId;

	void Update () 
	{
		if (SoomlaStore.Initialized) {
			if (StoreInventory.GetItemBalance(AdRemoverItemId) > 0 && adRemovedFromGame == false) {
				adRemovedFromGame = true;
				if (removedAds == false) {
					LoadAd._scriptAccess.hideBanner ();
					LoadAd._scriptAccess.destroyInterstitial ();
					removedAds = true;
				}
			} 
		} 
	}
}
