/*
 * Buys the product a store item names through the IAP manager. While ads are still shown, the
 * 1000-coin item buys the ads-free product instead and leaves a callback on the store controller
 * that changes the coin balance and plays the coin sound.
 */
using DG.Tweening;
using System;
using UnityEngine;

public class StoreItemController : MonoBehaviour
{
    public string productName;

    static Action adg;

    public void Click()
    {
        string productToBuy = productName;

        // Once ads are removed, the item buys its own product.
        if (!AdsManager.Instance.IsRemovedAds())
        {
            // It is not removed ads
            if (productName == IAPManager.PRODUCT_UNLOCK_1000Coins)
            {
                // it is coin 1000  pack
                productToBuy = IAPManager.PRODUCT_UNLOCK_adsFree;
                // Replaces any earlier callback; the store controller holds one at a time.
                GameManager.Instance.storeController.onPurchaseComplete = () =>
                {
                    var balance = BalanceManager.Instance;

                    balance.AddBalance(balance.GetBalance() + 1000);
                    
                    // Plays at the camera position so the sound is heard at full volume.
                    AudioSource.PlayClipAtPoint(GameManager.Instance.sndCoins, Camera.main.transform.position);
                };
                
            }
        }

        GameManager.Instance.GetIAPManager().BuyProduct(productToBuy);
    }
}
