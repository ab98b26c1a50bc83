/*
 * The balance lives in PlayerPrefs under Balance and reads 0 when unset. AddBalance replaces it
 * with the total it is given, saves it, and rewrites every registered text.
 */
using UnityEngine;

public class BalanceManager : MonoBehaviour
{
    public static BalanceManager Instance;
    public BalanceController[] balanceControllers;

    void Awake()
    {
        Instance = this;
    }

    public int GetBalance()
    {
        return PlayerPrefs.GetInt("Balance");
    }

    public void AddBalance(int balance)
    {
        PlayerPrefs.SetInt("Balance", balance);
        PlayerPrefs.Save();
        UpdateBalances();
    }

    public void UpdateBalances()
    {
        foreach (BalanceController b in balanceControllers)
        {
            b.text.text = GetBalance().ToString();
        }
    }
}
