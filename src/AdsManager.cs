/*
 * Keeps a static instance, stores the ad-free flag as 1 under RemovedAds (an unset key reads 0),
 * and rewards coins when a rewarded video reports SUCCEED.
 */
using Ad;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public int rewardCoins = 50;

    void Awake()
    {
        Instance = this;
    }

    public bool IsRemovedAds()
    {
        return PlayerPrefs.GetInt("RemovedAds") == 1;
    }

    public void RemoveAds()
    {
        PlayerPrefs.SetInt("RemovedAds", 1);
        PlayerPrefs.Save();
    }

    public void ShowRewardedVideo()
    {
        AdsSystem.GetInstance().ShowVideo((result) =>
        {
            if (result == "SUCCEED")
            {
                // AddBalance stores a total, so the reward is added to the current balance first:
                // 0 + 50 gives 50.
                BalanceManager.Instance.AddBalance(BalanceManager.Instance.GetBalance() + rewardCoins);
            }
        });
    }
}
