// Stand-in for the Soomla store plugin. There is no market here, so every purchase is answered
// unpaid: BuyItem buys nothing and balances stay 0. Only a test's own GiveItem gives a balance.
using System.Collections.Generic;

namespace Soomla.Store
{
	public class VirtualItem
	{
		public string Name, ItemId;
		public VirtualItem(string name, string itemId) { Name = name; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string itemId) : base(name, itemId) { }
	}

	public class VirtualGood : VirtualItem
	{
		public VirtualGood(string name, string itemId) : base(name, itemId) { }
	}

	/// <summary>The items that a game declares to its store.</summary>
	public interface IStoreAssets
	{
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
	}

	public static class StoreInfo
	{
		static List<VirtualCurrency> currencies;
		public static List<VirtualCurrency> Currencies { get { return currencies ?? (currencies = new List<VirtualCurrency>()); } }
		internal static List<VirtualGood> goods;
	}

	public static class SoomlaStore
	{
		public static bool Initialized;

		public static void Initialize(IStoreAssets storeAssets)
		{
			StoreInfo.Currencies.Clear();
			StoreInfo.Currencies.AddRange(storeAssets.GetCurrencies());
			StoreInfo.goods = new List<VirtualGood>(storeAssets.GetGoods());
			Initialized = true;
		}
	}

	public static class StoreInventory
	{
		static Dictionary<string, int> balances;
		static Dictionary<string, int> Balances { get { return balances ?? (balances = new Dictionary<string, int>()); } }

		public static int GetItemBalance(string itemId)
		{
			int balance;
			Balances.TryGetValue(itemId, out balance);
			return balance;
		}

		/// <summary>The market answers unpaid: nothing is bought.</summary>
		public static void BuyItem(string itemId)
		{
			UnityEngine.Debug.Log("Store: purchase of " + itemId + " not paid (no market here)");
		}

		public static void GiveItem(string itemId, int amount) { Balances[itemId] = GetItemBalance(itemId) + amount; }
	}
}
