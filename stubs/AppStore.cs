// Stand-in for the app store: it answers unpaid; only a test sets paid.
public static class AppStore
{
    public static bool paid;

    public static bool Purchase(string productId)
    {
        return paid;
    }
}
