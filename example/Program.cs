// Does the Unity host's part: creates the game's objects, which Unity sends Awake and OnEnable,
// and drives AdsManager as the game would.
using System;
using GoogleMobileAds.Api;
using Secure;
using StarterPack;
using UnityEngine;

/// <summary>
/// Plays through the ad calls once, in the order a game would make them.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The game's ad settings
        SecurePlayerPrefs.SetString("admobBanner", "ca-app-pub-0000000000000000/0000000000");
        // The banner network is chosen by name, spelled as in AdsProvider, and these settings go
        // through SecurePlayerPrefs, so they are stored encrypted.
        SecurePlayerPrefs.SetString("banner", "Admob");

        // AddComponent runs each component's Awake and OnEnable at once, so Configuration and
        // CrossPromoManager have their SharedInstance set before AdsManager is added.
        GameObject starterPack = new GameObject();
        Configuration configuration = starterPack.AddComponent<Configuration>();
        // ShowBanner and HideBanner index this array: 0 is the custom 320x100 banner at the
        // bottom, and 1 is the smart banner at the top.
        configuration.Banners = new[]
        {
            new Banner { bannerSize = BannerSize.Custom, width = 320, height = 100, bannerPosition = AdPosition.Bottom },
            new Banner { bannerSize = BannerSize.SmartBanner, bannerPosition = AdPosition.Top }
        };
        configuration.VideoReward = 50;
        starterPack.AddComponent<CrossPromoManager>();
        AdsManager ads = starterPack.AddComponent<AdsManager>();
        ads.OnRewardedVideoCompleted = reward => Console.WriteLine("Game: the rewarded video grants " + reward);

        Step("Init", ads.Init);
        Step("ShowBanner(0)", () => ads.ShowBanner(0));
        Step("ShowAds(Location.LevelClear)", () => ads.ShowAds(Location.LevelClear));
        Step("ShowRewardedVideo", () => ads.ShowRewardedVideo());
        Step("ShowMoreGames", ads.ShowMoreGames);
        Step("HideBanner(0)", () => ads.HideBanner(0));
        Step("DisableAllAds", ads.DisableAllAds);
    }

    /// <summary>
    /// Prints the name first, so each stub line that follows belongs to that step.
    /// </summary>
    private static void Step(string name, Action step)
    {
        Console.WriteLine("> " + name);
        step();
    }
}
