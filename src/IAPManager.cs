/*
 * Buys a store product through AppStore.Purchase and, when that call reports success, grants its
 * reward: coin packs map to fixed coin counts, and the ad-free product removes ads. The store
 * controller's completion callback is taken off the controller before buying and invoked once the
 * reward has been applied.
 */
using System.Collections.Generic;
using UnityEngine;

public class IAPManager
{
    public static string PRODUCT_UNLOCK_100Coins = "coins_100_pack";
    public static string PRODUCT_UNLOCK_300Coins = "coins_300_pack";
    public static string PRODUCT_UNLOCK_1000Coins = "coins_1000_pack";
    public static string PRODUCT_UNLOCK_2500Coins = "coins_2500_pack";
    public static string PRODUCT_UNLOCK_6000Coins = "coins_6000_pack";
    public static string PRODUCT_UNLOCK_20000Coins = "coins_20000_pack";

    public static string PRODUCT_UNLOCK_adsFree = "ads_free_journey";

    public void BuyProduct(string productID)
    { 
        var storeController = GameManager.Instance.storeController;
        var onPurchaseComplete = storeController.onPurchaseComplete;
        storeController.onPurchaseComplete = null;

        if (!AppStore.Purchase(productID))
        {
            return;
        }

        // An id that is neither in this table nor the ad-free id grants nothing, but the saved
        // callback still runs.
        var coinPacks = new Dictionary<string, int>
        {
            { PRODUCT_UNLOCK_100Coins, 100 }, { PRODUCT_UNLOCK_300Coins, 300 }, { PRODUCT_UNLOCK_1000Coins, 1000 },
            { PRODUCT_UNLOCK_2500Coins, 2500 }, { PRODUCT_UNLOCK_6000Coins, 6000 }, { PRODUCT_UNLOCK_20000Coins, 20000 }
        };
        int coins;
        if (coinPacks.TryGetValue(productID, out coins))
        {
            BalanceManager.Instance.AddBalance(BalanceManager.Instance.GetBalance() + coins);
        }
        else if (productID == PRODUCT_UNLOCK_adsFree)
        {
            AdsManager.Instance.RemoveAds();
        }

        if (onPurchaseComplete != null)
        {
            onPurchaseComplete();
        }
    }
}
