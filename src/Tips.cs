/// <summary>
/// Charges 100 coins for a skip. Below that it returns false and changes nothing; otherwise it
/// saves the lowered total and returns true.
/// </summary>
public static class Tips
{
    const int SKIP_PRICE = 100;

    public static bool BuySkip(int roomId)
    {
        var balance = BalanceManager.Instance;
        if (balance.GetBalance() < SKIP_PRICE)
        {
            return false;
        }

        balance.AddBalance(balance.GetBalance() - SKIP_PRICE);
        return true;
    }
}
