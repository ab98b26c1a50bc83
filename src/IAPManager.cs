using UnityEngine;

public class IAPManager
{
    /// <summary>
    /// Identifiers must match the store's product IDs exactly; fields are mutable static, so
    /// reassigning one changes every later purchase lookup.
    /// </summary>
    public static string PRODUCT_UNLOCK_100Coins = "coins_100_pack";
    public static string PRODUCT_UNLOCK_300Coins = "coins_300_pack";
    public static string PRODUCT_UNLOCK_1000Coins = "coins_1000_pack";
    public static string PRODUCT_UNLOCK_2500Coins = "coins_2500_pack";
    public static string PRODUCT_UNLOCK_6000Coins = "coins_6000_pack";
    public static string PRODUCT_UNLOCK_20000Coins = "coins_20000_pack";

    public static string PRODUCT_UNLOCK_adsFree = "ads_free_journey";

    /// <summary>
    /// Empty body: calling this never starts a purchase or grants anything.
    /// </summary>
    public void BuyProduct(string productID)
    { 
    }
}
