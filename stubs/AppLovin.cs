// Plain stand-in for the AppLovin SDK: no network; it prints what it is asked to do, and an
// interstitial is there once preloaded, until it is shown. Its events reach the game as Unity
// messages to onAppLovinEventReceived (GameObject.SendMessage).
using System;

public static class AppLovin
{
    private static bool interstitialPreloaded;

    public static void ShowAd(float x, float y)
    {
        Console.WriteLine("AppLovin: ShowAd x " + x + ", y " + y);
    }

    public static void HideAd()
    {
        Console.WriteLine("AppLovin: HideAd");
    }

    public static void PreloadInterstitial()
    {
        Console.WriteLine("AppLovin: PreloadInterstitial");
        interstitialPreloaded = true;
    }

    public static bool HasPreloadedInterstitial()
    {
        return interstitialPreloaded;
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("AppLovin: ShowInterstitial" + (interstitialPreloaded ? string.Empty : ", none preloaded"));
        interstitialPreloaded = false;
    }

    public static void LoadRewardedInterstitial()
    {
        Console.WriteLine("AppLovin: LoadRewardedInterstitial");
    }
}
