// Stands in for Android Native's Google Play billing: AndroidInAppPurchaseManager, its inventory, BillingResult and the
// product/purchase templates. The billing service connects and lists the products added, but nothing is paid here:
// a purchase fails and a restore finds nothing. Only a test's own call to CompletePurchase makes a purchase paid.
using System;
using System.Collections.Generic;

public class GoogleProductTemplate
{
	public string SKU;
}

public class GooglePurchaseTemplate
{
	public string SKU;

	public string ProductId
	{
		get { return SKU; }
	}
}

public class BillingResult
{
	bool m_IsSuccess;
	GooglePurchaseTemplate m_Purchase;

	public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
	{
		m_IsSuccess = isSuccess;
		m_Purchase = purchase;
	}

	public bool isSuccess
	{
		get { return m_IsSuccess; }
	}

	public GooglePurchaseTemplate purchase
	{
		get { return m_Purchase; }
	}
}

/// <summary>The products the store lists and the purchases the account holds.</summary>
public class AndroidInventory
{
	readonly List<GoogleProductTemplate> m_Products = new List<GoogleProductTemplate>();
	readonly List<GooglePurchaseTemplate> m_Purchases = new List<GooglePurchaseTemplate>();

	public List<GoogleProductTemplate> products
	{
		get { return m_Products; }
	}

	public bool IsProductPurchased(string SKU)
	{
		return GetPurchase(SKU) != null;
	}

	internal GooglePurchaseTemplate GetPurchase(string SKU)
	{
		foreach (GooglePurchaseTemplate p in m_Purchases)
		{
			if (p.SKU == SKU) return p;
		}
		return null;
	}

	internal void AddProduct(string SKU)
	{
		foreach (GoogleProductTemplate p in m_Products)
		{
			if (p.SKU == SKU) return;
		}
		GoogleProductTemplate product = new GoogleProductTemplate();
		product.SKU = SKU;
		m_Products.Add(product);
	}

	internal void AddPurchase(GooglePurchaseTemplate purchase)
	{
		m_Purchases.Add(purchase);
	}

	internal void RemovePurchase(GooglePurchaseTemplate purchase)
	{
		m_Purchases.Remove(purchase);
	}
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public static event Action<BillingResult> ActionProductPurchased = delegate { };
	public static event Action<BillingResult> ActionProductConsumed = delegate { };
	public static event Action<BillingResult> ActionBillingSetupFinished = delegate { };
	public static event Action<BillingResult> ActionRetrieveProducsFinished = delegate { };

	readonly List<string> m_ProductIds = new List<string>();
	readonly AndroidInventory m_Inventory = new AndroidInventory();
	bool m_IsConnected;

	public AndroidInventory inventory
	{
		get { return m_Inventory; }
	}

	public void AddProduct(string SKU)
	{
		if (!m_ProductIds.Contains(SKU)) m_ProductIds.Add(SKU);
	}

	/// <summary>Connects to the billing service: the setup finishes successfully.</summary>
	public void LoadStore()
	{
		m_IsConnected = true;
		ActionBillingSetupFinished(new BillingResult(true, null));
	}

	/// <summary>Lists the products added so far (the account holds no purchase of them).</summary>
	public void RetrieveProducDetails()
	{
		if (m_IsConnected)
		{
			foreach (string id in m_ProductIds) m_Inventory.AddProduct(id);
		}
		ActionRetrieveProducsFinished(new BillingResult(m_IsConnected, null));
	}

	/// <summary>Nothing is paid here, so the purchase fails.</summary>
	public void Purchase(string SKU)
	{
		ActionProductPurchased(new BillingResult(false, null));
	}

	/// <summary>Uses up a purchase the account holds; without one the consume fails.</summary>
	public void Consume(string SKU)
	{
		GooglePurchaseTemplate purchase = m_Inventory.GetPurchase(SKU);
		if (purchase != null) m_Inventory.RemovePurchase(purchase);
		ActionProductConsumed(new BillingResult(purchase != null, purchase));
	}

	/// <summary>For a test: the purchase of SKU is paid; the account holds it and the purchase is reported as a success.</summary>
	public void CompletePurchase(string SKU)
	{
		GooglePurchaseTemplate purchase = new GooglePurchaseTemplate();
		purchase.SKU = SKU;
		m_Inventory.AddPurchase(purchase);
		ActionProductPurchased(new BillingResult(true, purchase));
	}
}
