using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The shop's store listener, on the ImageBuy object: starts the store with the six consumable
/// products and hands a completed purchase to whoever subscribed to OnPurchaseConsumable.
/// </summary>
public class PurchaseManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Product ids in the order of the shop's buttons EmpBuy1 to EmpBuy6.
    /// </summary>
    public string[] C_PRODUCTS = { "money_case", "money_bag", "cheap_transport", "double_revenue", "no_salary", "fleet_update" };

    public static event Action<PurchaseEventArgs> OnPurchaseConsumable;

    private static IStoreController m_StoreController;

    void Start()
    {
        if (m_StoreController == null)
        {
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            foreach (string id in C_PRODUCTS)
            {
                builder.AddProduct(id, ProductType.Consumable);
            }
            UnityPurchasing.Initialize(this, builder);
        }
    }

    public void BuyConsumable(int index)
    {
        if (m_StoreController == null)
        {
            Debug.Log("Purchase failed: the store is not initialized");
            return;
        }
        m_StoreController.InitiatePurchase(m_StoreController.products.WithID(C_PRODUCTS[index]));
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Store initialization failed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        OnPurchaseConsumable?.Invoke(args);
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// The handlers that waited for this purchase are dropped, or the next completed purchase
    /// would pay them all.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
        OnPurchaseConsumable = null;
    }
}
