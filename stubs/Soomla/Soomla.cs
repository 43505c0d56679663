// Stand-in for the Soomla store library (Soomla, Soomla.Store), which is not rebuilt here: the
// key-value storage is kept for real in a file; billing always answers unpaid.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Soomla
{
	/// <summary>Kept in a file under persistentDataPath, re-read when that path changes.</summary>
	public class KeyValueStorage
	{
		private static string file;
		private static Dictionary<string, string> values;

		/// <summary>Null for a missing key.</summary>
		public static string GetValue(string key)
		{
			string value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetValue(string key, string val)
		{
			Values()[key] = val;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}

		private static Dictionary<string, string> Values()
		{
			string path = Path.Combine(Application.persistentDataPath, "storage.txt");
			if (path != file)
			{
				file = path;
				values = new Dictionary<string, string>();
				foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
				{
					string[] pair = line.Split('\t', 2);
					values[pair[0]] = pair[1];
				}
			}
			return values;
		}
	}

	public class SoomlaUtils
	{
		public static void LogError(string tag, string message)
		{
			Debug.Log(tag + " error: " + message);
		}
	}
}

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public class PurchaseWithMarket
	{
		/// <summary>
		/// The product ID and price are dropped here, whereas Soomla's PurchaseWithMarket keeps
		/// them as its market item.
		/// </summary>
		public PurchaseWithMarket(string productId, double price)
		{
		}
	}

	public class PurchasableVirtualItem
	{
		public string ID;
	}

	public class VirtualGood : PurchasableVirtualItem
	{
	}

	public class LifetimeVG : VirtualGood
	{
		/// <summary>
		/// Only the item ID is kept here; Soomla's LifetimeVG also keeps the name, the description
		/// and the purchase type.
		/// </summary>
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
		{
			ID = itemId;
		}
	}

	public class SoomlaStore
	{
		public static VirtualGood[] goods = new VirtualGood[0];

		public static void Initialize(IStoreAssets storeAssets)
		{
			goods = storeAssets.GetGoods();
			if (StoreEvents.OnSoomlaStoreInitialized != null)
			{
				StoreEvents.OnSoomlaStoreInitialized();
			}
		}
	}

	public class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<int> OnUnexpectedStoreError;
	}

	/// <summary>Balances start at 0; no purchase ever completes here.</summary>
	public class StoreInventory
	{
		private static Dictionary<string, int> balances = new Dictionary<string, int>();

		public static void BuyItem(string itemId)
		{
			Debug.Log("Billing unavailable: " + itemId + " was not bought");
		}

		public static void TakeItem(string itemId, int amount)
		{
			balances[itemId] = Math.Max(0, GetItemBalance(itemId) - amount);
		}

		public static int GetItemBalance(string itemId)
		{
			int balance;
			balances.TryGetValue(itemId, out balance);
			return balance;
		}

		public static void RefreshLocalInventory()
		{
		}

		/// <summary>For tests only: nothing in the game or the start calls it.</summary>
		public static void GiveItem(string itemId, int amount)
		{
			balances[itemId] = GetItemBalance(itemId) + amount;
		}
	}
}
