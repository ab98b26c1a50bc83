using DG.Tweening;
using System;
using UnityEngine;

public class StoreItemController : MonoBehaviour
{
    public string productName;

    static Action adg;

    public void Click()
    {
        // Defaults to the configured product; only the case below changes it.
        string productToBuy = productName;

        if (!AdsManager.Instance.IsRemovedAds())
        {
            // It is not removed ads
            if (productName == "coins_1000_pack")
            {
                // it is coin 1000  pack
                productToBuy = "ads_free_journey";
                // This assignment replaces any callback that was waiting before.
                GameManager.Instance.storeController.onPurchaseComplete = () =>
                {
                    var balance = BalanceManager.Instance;
                    int coins = balance.GetBalance();

                    // AddBalance receives the current balance plus 1000; with 200 coins it is
                    // passed 1200.
                    coins += 1000;
                    balance.AddBalance(coins);
                    
                    AudioSource.PlayClipAtPoint(GameManager.Instance.sndCoins, Camera.main.transform.position);
                };
                
            }
        }

        GameManager.Instance.GetIAPManager().BuyProduct(productToBuy);
    }
}
