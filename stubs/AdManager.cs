// Stand-in for the game's ad service (not rebuilt): it only prints that an ad was shown.
using System;

public class AdManager
{
    public static AdManager manager = new AdManager();

    public void ShowInterstitial()
    {
        Console.WriteLine("ad: interstitial shown");
    }
}
