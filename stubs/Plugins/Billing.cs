// A plain stand-in for the Google Play store billing: the products and their prices are plain
// data, and every purchase is answered unpaid unless a test has approved it. What is owned lives on
// a singleton kept across scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoreProduct
{
	public string Sku;
	public string Price;	// the price text the store shows, e.g. "$0.99"
}

public class StoreBilling : SA.Pattern.Singleton<StoreBilling>
{
	static readonly Dictionary<string, string> Prices = new Dictionary<string, string>
	{
		{ "ads_remove", "$1.99" },
		{ "diamonds_2000", "$0.99" },
		{ "diamonds_5000", "$1.99" },
		{ "diamonds_12000", "$3.99" },
	};

	readonly HashSet<string> _owned = new HashSet<string>();
	bool _approveNext;

	// Only tests call this: the next purchase is paid.
	public static void ApproveNextPurchase()
	{
		Instance._approveNext = true;
	}

	// Connects to the store and answers with the products it has among the asked SKUs.
	public static void Init(List<string> skus, Action<List<StoreProduct>> onConnected)
	{
		List<StoreProduct> products = new List<StoreProduct>();
		foreach (string sku in skus)
		{
			if (!Prices.ContainsKey(sku))
				continue;
			StoreProduct product = new StoreProduct();
			product.Sku = sku;
			product.Price = Prices[sku];
			products.Add(product);
		}
		Debug.Log("Store: connected, " + products.Count + " products");
		onConnected(products);
	}

	// Answers (sku, paid). An owned product can't be bought again until it is consumed.
	public static void Purchase(string sku, Action<string, bool> onFinished)
	{
		StoreBilling store = Instance;
		bool paid = store._approveNext && Prices.ContainsKey(sku) && !store._owned.Contains(sku);
		store._approveNext = false;
		if (paid)
			store._owned.Add(sku);
		Debug.Log("Store: purchase of " + sku + (paid ? " paid" : " not paid"));
		onFinished(sku, paid);
	}

	// Uses up a bought consumable so that it can be bought again.
	public static void Consume(string sku)
	{
		Instance._owned.Remove(sku);
		Debug.Log("Store: consumed " + sku);
	}
}
