using UnityEngine;
using Soomla.Store;

/// <summary>
/// The in-app store: declares the life-key currency and the ad remover to the Soomla store, opens
/// the key store or the ad-remover purchase, and closes it again once the market has answered.
/// </summary>
public class LifeKey : MonoBehaviour, IStoreAssets {

	public static bool SoomlaKeyStoreOpened = false;
	public static bool adRemoverPurchaseOpened = false;

	void Start ()
	{
		if(!SoomlaStore.Initialized)
		{
			SoomlaStore.Initialize(this);
		}
	}

	// The key currency must come first: the runner reads Currencies[0] as the key balance.
	public VirtualCurrency[] GetCurrencies ()
	{
		return new VirtualCurrency[] { new VirtualCurrency("Life Key", "key") };
	}

	public VirtualGood[] GetGoods ()
	{
		return new VirtualGood[] { new VirtualGood("Remove Ads", adRemove.AdRemoverItemId) };
	}

	public void StartSoomlaIAPKeyStore ()
	{
		SoomlaKeyStoreOpened = true;
		StoreInventory.BuyItem("key");
		SoomlaKeyStoreOpened = false;
		closeStore();
	}

	public void StartSoomlaLifeTimePurchase ()
	{
		adRemoverPurchaseOpened = true;
		StoreInventory.BuyItem(adRemove.AdRemoverItemId);
		adRemoverPurchaseOpened = false;
		closeStore();
	}

	void closeStore ()
	{
		PauseTime_GUI.cartOpened = false;
		AudioListener.volume = PauseTime_GUI.isSoundOn ? 1 : 0;
	}
}
