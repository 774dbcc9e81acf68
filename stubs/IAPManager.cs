// Stand-in for the billing service. It answers unpaid: nothing is bought or restored.
using UnityEngine;

public class IAPManager
{
    public static IAPManager instance = new IAPManager();

    public string[] nonConsumableProduct = { "no_ads" };

    public void BuyThisProduct(string productId)
    {
        Debug.Log("Billing: " + productId + " not bought, unpaid");
    }

    public void RestorePurchases()
    {
        Debug.Log("Billing: nothing to restore, unpaid");
    }
}
