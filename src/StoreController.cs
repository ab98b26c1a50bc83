/*
 * Runs the store popup: ShowStore shows it and, through a reachability check, picks the normal
 * page or the no-connection page, and HideStore closes it. The pages and tabs are plain
 * GameObjects switched on and off, so each show or hide first clears them all to keep only one
 * visible. EarnCoins starts a rewarded video ad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreController : MonoBehaviour
{
    public GameObject normalPage;
    public GameObject notConnectionPage;
    public GameObject loadingMessage;
    public TipsWindowTabController helpTab;
    public TipsWindowTabController skipTab;
    public Animator popupBackground;

    /// <summary>
    /// Callback that another class can set to run after a purchase; StoreItemController sets it for
    /// the coin pack.
    /// </summary>
    public Action onPurchaseComplete;

    public void ShowStore()
    {
        HideAllPages();
        popupBackground.SetTrigger("Show");
        GetComponent<Animator>().SetTrigger("Show");
        // StartCoroutine runs the coroutine up to its first yield straight away, so the callback
        // runs and hides this message before UpdateBalances is reached.
        loadingMessage.SetActive(true);
        StartCoroutine(CheckInternetConnection((connected) =>
        {
            HideAllPages();

            // A connected device opens on the help tab; the skip tab stays off until something
            // else turns it on.
            if (connected)
            {
                normalPage.SetActive(true);
                HideAllTabs();
                helpTab.gameObject.SetActive(true);
            }
            else
            {
                notConnectionPage.SetActive(true);
            }
        }));
        BalanceManager.Instance.UpdateBalances();
    }

    public void HideStore()
    {
        popupBackground.SetTrigger("Hide");
        GetComponent<Animator>().SetTrigger("Hide");
        // Tabs are switched off as well as pages, so the next ShowStore starts from a clean state.
        HideAllTabs();
        HideAllPages();
    }

    void HideAllTabs()
    {
        helpTab.gameObject.SetActive(false);
        skipTab.gameObject.SetActive(false);
    }

    void HideAllPages()
    {
        normalPage.SetActive(false);
        notConnectionPage.SetActive(false);
        loadingMessage.SetActive(false);
    }
    
    IEnumerator CheckInternetConnection(Action<bool> action)
    {
        // Checks only the device's reported reachability; no request is sent, so a reachable
        // network without working internet still counts as connected.
        action(Application.internetReachability != NetworkReachability.NotReachable);
        yield return null;
    }

    public void EarnCoins()
    {
        // Without an ads manager the button does nothing.
        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.ShowRewardedVideo();
        }
    }
}
