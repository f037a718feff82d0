using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shop's link to the store. init() connects once and stores the diamond packs' price texts
/// for the shop; a paid purchase removes the ads or adds the pack's diamonds.
/// </summary>
public static class GameBillingManager_LeftRight
{
	public const string ADS_REMOVE = "ads_remove";
	public const string DIAMONDS_2000 = "diamonds_2000";
	public const string DIAMONDS_5000 = "diamonds_5000";
	public const string DIAMONDS_12000 = "diamonds_12000";

	static bool _isInited;

	public static void init()
	{
		if (_isInited)
			return;
		_isInited = true;
		StoreBilling.Init(new List<string> { ADS_REMOVE, DIAMONDS_2000, DIAMONDS_5000, DIAMONDS_12000 }, OnBillingConnected);
	}

	static void OnBillingConnected(List<StoreProduct> products)
	{
		foreach (StoreProduct product in products)
		{
			switch (product.Sku)
			{
				case DIAMONDS_2000:
					PlayerPrefs.SetString("2kdiamonds", product.Price);
					break;
				case DIAMONDS_5000:
					PlayerPrefs.SetString("5kdiamonds", product.Price);
					break;
				case DIAMONDS_12000:
					PlayerPrefs.SetString("Unlockall", product.Price);
					break;
			}
		}
	}

	public static void purchase(string sku)
	{
		StoreBilling.Purchase(sku, OnPurchaseFinished);
	}

	static void OnPurchaseFinished(string sku, bool paid)
	{
		if (!paid)
			return;

		switch (sku)
		{
			case ADS_REMOVE:
				PlayerPrefs.SetInt("Ads", 1);
				break;
			case DIAMONDS_2000:
				AddDiamonds(sku, 2000);
				break;
			case DIAMONDS_5000:
				AddDiamonds(sku, 5000);
				break;
			case DIAMONDS_12000:
				AddDiamonds(sku, 12000);
				break;
		}
	}

	static void AddDiamonds(string sku, int diamonds)
	{
		PlayerPrefs.SetInt("CoinCount", PlayerPrefs.GetInt("CoinCount") + diamonds);
		// Consumed so that the pack can be bought again.
		StoreBilling.Consume(sku);
	}
}
