/*
 * Acts as a Unity IAP store listener with entry points for a no-ads product and three donations,
 * plus references to the menu, SQL, translation and sold and no-ads objects; every method body is
 * empty except two that return default values.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
	public MainMenu mainmenu;

	public SQL sql;

	public GameObject sold;

	public GameObject noadsbutton;

	public Translate1 translate;

	/// <summary>
	/// Static, so one store controller is shared by all Purchaser instances.
	/// </summary>
	private static IStoreController m_StoreController;

	private static IExtensionProvider m_StoreExtensionProvider;

	private static string kProductIDNoAds;

	private static string kProductIDDonate1;

	private static string kProductIDDonate2;

	private static string kProductIDDonate3;

	private static string kProductNameGooglePlayConsumable;

	private static string kProductNameGooglePlayNonConsumable;

	private void Start()
	{
	}

	public void InitializePurchasing()
	{
	}

	public void RestorePurchases()
	{
	}

	/// <summary>
	/// Returns default(bool), which is false, so callers always see the store as not initialized.
	/// </summary>
	private bool IsInitialized()
	{
		return default(bool);
	}

	public void BuyNoAds()
	{
	}

	public void BuyDonate1()
	{
	}

	public void BuyDonate2()
	{
	}

	public void BuyDonate3()
	{
	}

	private void BuyProductID(string productId)
	{
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
	}

	/// <summary>
	/// Returns the default PurchaseProcessingResult without reading args.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		return default(PurchaseProcessingResult);
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
	}

	static Purchaser()
	{
	}
}
