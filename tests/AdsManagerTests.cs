/*
 * Drives AdsManager through the stubs and checks what it prints and grants. xUnit makes a new
 * instance per test, and its constructor clears PlayerPrefs, rewrites the ad settings, the two
 * banners and the reward of 50, and calls Init again on the one shared manager. Output captures
 * the stub lines of one call, and most assertions compare them exactly. SDK callbacks are raised
 * by calling their static delegates directly. Parallel runs are off because the manager,
 * PlayerPrefs, Console.Out, Time.timeScale and those delegates are static.
 */
using System;
using System.IO;
using AdColony;
using ChartboostSDK;
using GoogleMobileAds.Api;
using Secure;
using StarterPack;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsManagerTests
{
    // The game's objects, created once as the example creates them: their scripts are immortal
    private static readonly AdsManager Manager = CreateHost();

    private int reward;

    public AdsManagerTests()
    {
        Manager.OnRewardedVideoCompleted = granted => this.reward = granted;
        PlayerPrefs.DeleteAll();
        SecurePlayerPrefs.SetString("admobBanner", "banner-id");
        SecurePlayerPrefs.SetString("banner", "Admob");
        SecurePlayerPrefs.SetString("adColonyVideoZone", "video-zone");
        SecurePlayerPrefs.SetString("adColonyRewardedVideoZone", "rewarded-zone");
        SecurePlayerPrefs.SetString("vungleRewardedVideoPlacementID", "rewarded-placement");
        Configuration.SharedInstance.Banners = new[]
        {
            new Banner { bannerSize = BannerSize.Custom, width = 320, height = 100, bannerPosition = AdPosition.Bottom },
            new Banner { bannerSize = BannerSize.SmartBanner, bannerPosition = AdPosition.Top }
        };
        Configuration.SharedInstance.VideoReward = 50;
        Manager.Init();
    }

    /// <summary>
    /// Made only once: a second host would find Configuration's SharedInstance taken, so its
    /// Configuration would destroy the new GameObject, and in the stub the components added after
    /// it would get no OnEnable.
    /// </summary>
    private static AdsManager CreateHost()
    {
        GameObject host = new GameObject();
        host.AddComponent<Configuration>();
        host.AddComponent<CrossPromoManager>();
        return host.AddComponent<AdsManager>();
    }

    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void AdmobBannerIsCreatedOnceAndAgainAfterItIsDestroyed()
    {
        // The custom banner's width and height give the size text 320x100, and the first show
        // creates the view and loads it.
        Assert.Equal("AdMob banner 'banner-id' 320x100 at Bottom: created\nAdMob banner 'banner-id' 320x100 at Bottom: LoadAd\n",
            Output(() => Manager.ShowBanner(0)));
        Assert.Contains("SmartBanner (screen width) at Top: LoadAd", Output(() => Manager.ShowBanner(1)));

        Manager.HideBanner(0);
        Assert.Equal("AdMob banner 'banner-id' 320x100 at Bottom: Show\n", Output(() => Manager.ShowBanner(0)));

        // After DestoryBanner, the next show must create and load a new view.
        Manager.DestoryBanner(0);
        Assert.Contains("320x100 at Bottom: LoadAd", Output(() => Manager.ShowBanner(0)));
    }

    [Fact]
    public void AppLovinBannerShowsAtTheConfiguredPosition()
    {
        SecurePlayerPrefs.SetString("banner", "AppLovin");

        // The x and y that AppLovin gets depend on the banner's position, so Bottom and Top give
        // different y values.
        Assert.Equal("AppLovin: ShowAd x -10000, y -50000\n", Output(() => Manager.ShowBanner(0)));
        Assert.Equal("AppLovin: ShowAd x -10000, y -40000\n", Output(() => Manager.ShowBanner(1)));
        Assert.Equal("AppLovin: HideAd\n", Output(() => Manager.HideBanner(0)));
        Assert.Equal("AppLovin: HideAd\n", Output(Manager.HideAllBanners));
        Assert.Equal("AppLovin: HideAd\n", Output(Manager.DisableAllAds));
    }

    [Fact]
    public void ShowBannerShowsNothingOutOfRangeOrAfterAllAdsAreDisabled()
    {
        // Index 2 is past the two configured banners, so the call only logs an error through
        // Debug.LogError.
        Assert.Equal("Error: Starter Pack: Banner Index is out of Range, not showing ads. Index = 2\n", Output(() => Manager.ShowBanner(2)));

        Manager.ShowBanner(0);
        Assert.Contains("Destroy", Output(Manager.DisableAllAds));
        Assert.Equal(string.Empty, Output(() => Manager.ShowBanner(0)));
        // The noads flag is stored encrypted: the raw pref is not the text 1, but
        // SecurePlayerPrefs reads it back as 1.
        Assert.NotEqual("1", PlayerPrefs.GetString("noads"));
        Assert.Equal(1, SecurePlayerPrefs.GetInt("noads"));
    }

    [Fact]
    public void BannerWaitsForMoreGamesPlayGameOnce()
    {
        CrossPromoManager.SharedInstance.ShowMoreGames();
        Assert.Equal(string.Empty, Output(() => Manager.ShowBanner(0)));

        string shown = Output(CrossPromoManager.SharedInstance.OnPlayGameClicked);
        // Counts LoadAd occurrences: one occurrence gives two split pieces, so the held-back
        // banner is shown exactly once, and the second click finds nothing pending.
        Assert.Equal(1, shown.Split("LoadAd").Length - 1);
        Assert.Equal(string.Empty, Output(CrossPromoManager.SharedInstance.OnPlayGameClicked));
    }

    [Theory]
    [InlineData(Location.PlayNext)]
    [InlineData(Location.Back)]
    [InlineData(Location.Paused)]
    [InlineData(Location.LevelFailed)]
    [InlineData(Location.LevelClear)]
    [InlineData(Location.MainMenu)]
    public void ShowAdsCallsTheAndroidSideWithTheLocation(Location location)
    {
        // The argument reaches the Android side as Location. followed by the enum name, for
        // example Location.LevelClear.
        Assert.Equal("Android: com.unityengine.solrodor.Rise.oShowAd(Location." + location + ")\n", Output(() => Manager.ShowAds(location)));
    }

    [Fact]
    public void ShowMoreGamesCallsTheAndroidSide()
    {
        Assert.Equal("Android: com.unityengine.solrodor.Rise.oTopApps()\n", Output(Manager.ShowMoreGames));
    }

    [Fact]
    public void ShowRewardedVideoGrantsTheRewardAndResumesTime()
    {
        // Starts paused so the test can see the manager set the time scale back to 1 after the
        // video.
        Time.timeScale = 0f;

        Assert.Contains("Rise.oVideo()", Output(() => Assert.True(Manager.ShowRewardedVideo())));
        Assert.Equal(50, this.reward);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void NetworkRewardCallbacksGrantTheRewardOnlyForACompletedRewardedVideo()
    {
        // Raises the delegates the manager set, since unset ones would throw here, and reward is
        // cleared between checks so each grant is seen alone.
        Chartboost.didCompleteRewardedVideo(CBLocation.Default, 1);
        Assert.Equal(50, this.reward);

        this.reward = 0;
        // None of these three may grant: an AdColony reward for the non-rewarded zone, a failed
        // one for the rewarded zone, and an unfinished Vungle view.
        Ads.OnRewardGranted("video-zone", true, "coins", 1);
        Ads.OnRewardGranted("rewarded-zone", false, "coins", 1);
        Vungle.onAdFinishedEvent("rewarded-placement", new AdFinishedEventArgs { IsCompletedView = false });
        Assert.Equal(0, this.reward);

        Ads.OnRewardGranted("rewarded-zone", true, "coins", 1);
        Assert.Equal(50, this.reward);

        this.reward = 0;
        Vungle.onAdFinishedEvent("rewarded-placement", new AdFinishedEventArgs { IsCompletedView = true });
        Assert.Equal(50, this.reward);

        this.reward = 0;
        Manager.gameObject.SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO");
        Assert.Equal(50, this.reward);
    }

    [Fact]
    public void AdColonyExpiredVideoZoneIsRequestedAgain()
    {
        // An expiring ad for the interstitial zone is expected to request that same zone again.
        Assert.Equal("AdColony: RequestInterstitialAd zone 'video-zone'\n", Output(() => Ads.OnExpiring(new AdColony.InterstitialAd("video-zone"))));
    }
}
