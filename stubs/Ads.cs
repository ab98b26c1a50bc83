// Stand-in for the ad network: every video plays to its end.
using System;

namespace Ad;

public class AdsSystem
{
    static AdsSystem instance = new AdsSystem();

    public static AdsSystem GetInstance()
    {
        return instance;
    }

    public void ShowVideo(Action<string> onResult)
    {
        onResult("SUCCEED");
    }
}
