using System;
using UnityEngine;
using StarterPack;
using System.Linq;
using System.Collections.Generic;

using GoogleMobileAds.Api;
using AdColony;
using ChartboostSDK;
using UnityEngine.Advertisements;
using Secure;
using AdsSDK;

[System.Serializable]
public class Banner
{
	public BannerSize    bannerSize;
	public AdPosition    bannerPosition;
	public int           width;
	public int           height;
}

public class AdsManager : MonoBehaviour
{
    public Action<int> OnRewardedVideoCompleted;

    private static AdsManager _instance;
	private BannerView[] bannerView;
	private GoogleMobileAds.Api.InterstitialAd interstitial;
    private AdColony.InterstitialAd videoADC, rewardedVideoADC;

    private List<int> pendingBanners;
    private bool isPlayNextVideoShown = false;
    public readonly CBLocation CB_VideoLocation = CBLocation.locationFromName("Video");
    public readonly CBLocation CB_CrossPromoLocation = CBLocation.locationFromName("CrossPromo");

    #region Private Data Variables

    private string admobBannerID = string.Empty;
    private string admobInterstitialID = string.Empty;
    private string unityAdsID = string.Empty;
    private string chartboostAppID = string.Empty;
    private string chartboostAppSignature = string.Empty;
    private string appLovinAppID = string.Empty;
    private string adColonyAppID = string.Empty;
    private string vungleAppID = string.Empty;
    private string unityRewardedVideoZoneID = string.Empty;
    private string adColonyVideoZoneID = string.Empty;
    private string adColonyRewardedVideoZoneID = string.Empty;
    private string vungleVideoPlacementID = string.Empty;
    private string vungleRewardedVideoPlacementID = string.Empty;

    #endregion

    #region Properties

    public static AdsManager SharedInstance { get { return _instance; } }
    
    internal AccountTitle AccountUsed { get { return Configuration.SharedInstance.AccountUsed; } }
    internal string GameID { get { return Configuration.SharedInstance.GameID; } }
    internal bool IsTestEnabled { get { return Configuration.SharedInstance.IsTestEnabled; } }
	
	#endregion
	
	public void Init()
    {
        this.InitializeIDs();
        this.bannerView = new BannerView[Configuration.SharedInstance.Banners.Length];
    }

    public void DisableAllAds()
    {
        SecurePlayerPrefs.SetInt("noads", 1);
        SecurePlayerPrefs.Save();

        this.DestroyAllBanners();
    }
	
	public void ShowAds(Location location)
	{
		switch (location)
		{
		case Location.PlayNext:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.PlayNext");
            break;
        case Location.Back:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.Back");
            break;
        case Location.Paused:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.Paused");
            break;
        case Location.LevelFailed:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.LevelFailed");
            break;
        case Location.LevelClear:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.LevelClear");
            break;
        case Location.MainMenu:
            new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "Location.MainMenu");
			break;
		}
    }

    public void ShowMoreGames()
    {
        new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oTopApps");
    }
    
    public bool ShowRewardedVideo()
    {
        OnUnityRewardedVideoShown(ShowResult.Finished);

        new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oVideo");

        return true;
    }

    public bool IsRewardedVideoAvailable()
    {
        return true;
    }
	
	public void ShowBanner(int index)
	{
		if ( SecurePlayerPrefs.GetInt("noads", 0) == 1 )
		{
			return;
		}
		
		if ( index < 0 || index >= Configuration.SharedInstance.Banners.Length )
		{
			Debug.LogError("Starter Pack: Banner Index is out of Range, not showing ads. Index = " + index);
			return;
		}
		
		// Wait till More Games Reset
		if ( CrossPromoManager.SharedInstance.IsMoreGamesDisplayed() )
		{
			if ( this.pendingBanners == null )
			{
				this.pendingBanners = new List<int>();
            }
            if(this.pendingBanners.Count <= 0)
            {
                CrossPromoManager.SharedInstance.OnMoreGamesPlayGameClicked += this.OnCrossPromoMoreGamesPlayClickedEvent;
            }
            this.pendingBanners.Add(index);
			return;
		}
		
		var bannerProviders = SecurePlayerPrefs.GetString(AdsSDK.Constants.BANNER_PREF_KEY, string.Empty).Split(',');
		for ( int i = 0; i < bannerProviders.Length; ++i )
		{
			if ( bannerProviders[i].Equals(AdsProvider.Admob.ToString()) )
			{
				if ( this.bannerView[index]  != null )
				{
					this.bannerView[index].Show();
				}
				else
				{
					var adSize = AdSize.SmartBanner;
					switch ( Configuration.SharedInstance.Banners[index].bannerSize )
					{
					    case BannerSize.Banner:
						    adSize = AdSize.Banner;
						    break;
					    case BannerSize.IABBanner:
						    adSize = AdSize.IABBanner;
						    break;
					    case BannerSize.Leaderboard:
						    adSize = AdSize.Leaderboard;
						    break;
					    case BannerSize.MediumRectangle:
						    adSize = AdSize.MediumRectangle;
						    break;
					    case BannerSize.SmartBanner:
						    adSize = AdSize.SmartBanner;
						    break;
					    case BannerSize.Custom:
                            adSize = new AdSize(Configuration.SharedInstance.Banners[index].width,
								                    Configuration.SharedInstance.Banners[index].height);
						    break;
					}
					
					this.bannerView[index] = new BannerView(this.admobBannerID, adSize, Configuration.SharedInstance.Banners[index].bannerPosition);
					AdRequest request = new AdRequest.Builder().Build();
					this.bannerView[index].LoadAd(request);
				}
				
				break;
			}
			else if ( bannerProviders[i].Equals(AdsProvider.AppLovin.ToString()) )
			{
				var x = -10000f;
				var y = -40000f;
				switch ( Configuration.SharedInstance.Banners[index].bannerPosition )
				{
					case AdPosition.Bottom:
						x = -10000;
						y = -50000;
						break;
					case AdPosition.BottomLeft:
						x = -20000;
						y = -50000;
						break;
					case AdPosition.BottomRight:
						x = -30000;
						y = -50000;
						break;
					case AdPosition.Center:
						x = -10000;
						y = -10000;
						break;
					case AdPosition.Top:
						x = -10000;
						y = -40000;
						break;
					case AdPosition.TopLeft:
						x = -20000;
						y = -40000;
						break;
					case AdPosition.TopRight:
						x = -30000;
						y = -40000;
						break;
				}
				
				AppLovin.ShowAd(x, y);
				break;
			}
		}
	}
	
	public void HideBanner(int index)
	{
		if ( index < 0 || index >= Configuration.SharedInstance.Banners.Length )
		{
			Debug.LogError("Banner Index is out of Range, not hiding ads. Index = " + index);
			return;
		}
		
		if ( this.bannerView[index]  != null )
		{
			this.bannerView[index].Hide();
		}
		else
		{
			AppLovin.HideAd();
		}
	}
	
	public void DestoryBanner(int index)
	{
		if ( index < 0 || index >= Configuration.SharedInstance.Banners.Length )
		{
			Debug.LogError("Banner Index is out of Range, not destroying ads. Index = " + index);
			return;
		}
		
		if ( this.bannerView[index]  != null )
		{
			this.bannerView[index].Hide();
			this.bannerView[index].Destroy();
			this.bannerView[index] = null;
		}
	}

    public void HideAllBanners()
    {
        for (int i = 0; i < Configuration.SharedInstance.Banners.Length; i++)
        {
            if (bannerView[i] != null)
            {
                bannerView[i].Hide();
            }
        }
        AppLovin.HideAd();
    }

    public void DestroyAllBanners()
    {
        for (int i = 0; i < Configuration.SharedInstance.Banners.Length; i++)
        {
            if (bannerView[i] != null)
            {
                bannerView[i].Hide();
                bannerView[i].Destroy();
                bannerView[i] = null;
            }
        }
        AppLovin.HideAd();
    }

    private void ShowAds()
    {
        new AndroidJavaClass("com.unityengine.solrodor.Rise").CallStatic("oShowAd", "ShowAds");
    }

	private void CacheInterstitialAds()
	{
        if (SecurePlayerPrefs.GetInt("noads", 0) == 1)
        {
            return;
        }

        this.interstitial = new GoogleMobileAds.Api.InterstitialAd(this.admobInterstitialID);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);

        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
        }

        if (!AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.PreloadInterstitial();
        }
    }
	
	private void ShowInterstitial()
	{
        if (SecurePlayerPrefs.GetInt("noads", 0) == 1)
        {
            return;
        }

        bool isAdShown = false;
        string[] interstitialProviders = SecurePlayerPrefs.GetString(AdsSDK.Constants.INTER_PREF_KEY, string.Empty).Split(',');
        for (int i = 0; i < interstitialProviders.Length; i++)
        {
            if (interstitialProviders[i].Equals(AdsProvider.Chartboost.ToString()))
            {
                if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                    isAdShown = true;
                }
            }
            else if (interstitialProviders[i].Equals(AdsProvider.Admob.ToString()))
            {
                if (this.interstitial != null && this.interstitial.IsLoaded())
                {
                    this.interstitial.Show();
                    isAdShown = true;
                }
            }
            else if (interstitialProviders[i].Equals(AdsProvider.AppLovin.ToString()))
            {
                if (AppLovin.HasPreloadedInterstitial())
                {
                    AppLovin.ShowInterstitial();
                    isAdShown = true;
                }
            }
            else if (interstitialProviders[i].Equals(AdsProvider.UnityAds.ToString()))
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    isAdShown = true;
                }
            }

            if (isAdShown)
            {
                break;
            }
        }

        this.CacheInterstitialAds();
	}
	
	private void ShowVideoInterstitial()
	{
        if (SecurePlayerPrefs.GetInt("noads", 0) == 1)
        {
            return;
        }

        bool isAdShown = false;
        string[] videoProviders = SecurePlayerPrefs.GetString(AdsSDK.Constants.VIDEO_PREF_KEY, string.Empty).Split(',');
        for (int i = 0; i < videoProviders.Length; i++)
        {
            if (videoProviders[i].Equals(AdsProvider.UnityAds.ToString()))
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    isAdShown = true;
                }
            }
            else if (videoProviders[i].Equals(AdsProvider.AdColony.ToString()))
            {
                if (!string.IsNullOrEmpty(this.adColonyAppID) && videoADC != null)
                {
                    Ads.ShowAd(videoADC);
                    isAdShown = true;
                }
            }
            else if (videoProviders[i].Equals(AdsProvider.Chartboost.ToString()))
            {
                if (Chartboost.hasInterstitial(CB_VideoLocation))
                {
                    Chartboost.showInterstitial(CB_VideoLocation);
                    isAdShown = true;
                }
            }
            else if (videoProviders[i].Equals(AdsProvider.Vungle.ToString()))
            {
                if (Vungle.isAdvertAvailable(this.vungleVideoPlacementID))
                {
                    Vungle.playAd(this.vungleVideoPlacementID);
                    isAdShown = true;
                }
            }

            if (isAdShown)
            {
                break;
            }
        }

        Chartboost.cacheInterstitial(CB_VideoLocation);

        if (!isAdShown)
        {
            this.ShowInterstitial();
        }
    }

	#region Unity Events

	private void Awake()
	{
		// Immortal Script
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
    }

    private void OnEnable()
    {
        Chartboost.didCompleteRewardedVideo += this.OnChartboostRewardedVideoCompleted;

        Ads.OnRequestInterstitial += this.OnAdColonyVideoCached;
        Ads.OnExpiring += this.OnAdColonyVideoExpired;
        Ads.OnRewardGranted += this.OnAdColonyRewardedVideoCompleted;

        Vungle.onAdFinishedEvent += this.OnVungleVideoFinished;
    }

    private void OnDisable()
    {
		Chartboost.didCompleteRewardedVideo -= this.OnChartboostRewardedVideoCompleted;

        Ads.OnRequestInterstitial -= this.OnAdColonyVideoCached;
        Ads.OnExpiring -= this.OnAdColonyVideoExpired;
        Ads.OnRewardGranted -= this.OnAdColonyRewardedVideoCompleted;

        Vungle.onAdFinishedEvent -= this.OnVungleVideoFinished;
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Vungle.onPause();
        }
        else
        {
            Vungle.onResume();
        }
    }

    #endregion

    #region CrossPromo Methods

    private void CacheCBCrossPromo()
    {
        if (SecurePlayerPrefs.GetInt("noads", 0) == 1)
        {
            return;
        }

        Chartboost.cacheInterstitial(CB_CrossPromoLocation);
    }

    private void ShowCBCrossPromo()
    {
        if (SecurePlayerPrefs.GetInt("noads", 0) == 1)
        {
            return;
        }

        if (Chartboost.hasInterstitial(CB_CrossPromoLocation))
        {
            Chartboost.showInterstitial(CB_CrossPromoLocation);
        }
        this.CacheCBCrossPromo();
    }

    #endregion

    #region Private Methods

    private void VideoWatchedCompletely(int reward)
    {
        Debug.Log("Rewarded Video Finished!!!");
        if (this.OnRewardedVideoCompleted != null)
        {
            this.OnRewardedVideoCompleted(reward);
        }
    }

    #endregion

    #region Event Handlers

    private void OnCrossPromoMoreGamesPlayClickedEvent()
    {
        CrossPromoManager.SharedInstance.OnMoreGamesPlayGameClicked -= this.OnCrossPromoMoreGamesPlayClickedEvent;

        if (this.pendingBanners != null)
        {
            for (int i = 0; i < this.pendingBanners.Count; i++)
            {
                this.ShowBanner(this.pendingBanners[i]);
            }
            this.pendingBanners.Clear();
        }
    }

    private void OnChartboostRewardedVideoCompleted(CBLocation location, int reward)
    {
        this.VideoWatchedCompletely(Configuration.SharedInstance.VideoReward);
        Time.timeScale = 1.0f;
    }

    private void OnChartboostRewardedVideoFinished(string arg1, string arg2)
    {
        Time.timeScale = 1.0f;
    }

    private void OnUnityRewardedVideoShown(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                this.VideoWatchedCompletely(Configuration.SharedInstance.VideoReward);
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }

        Time.timeScale = 1.0f;
    }

    void onAppLovinEventReceived(string eventArgs) {
        if (eventArgs.Contains("REWARDAPPROVEDINFO"))
        {
            this.VideoWatchedCompletely(Configuration.SharedInstance.VideoReward);
        }
        else if (eventArgs.Contains("HIDDENREWARDED"))
        {
            AppLovin.LoadRewardedInterstitial();
        }
        else if (eventArgs.Contains("HIDDENINTER"))
        {
            AppLovin.PreloadInterstitial();
        }
    }

    private void OnAdColonyVideoCached(AdColony.InterstitialAd ad)
    {
        if (ad.ZoneId.Equals(this.adColonyVideoZoneID))
        {
            this.videoADC = ad;
        }
        else if (ad.ZoneId.Equals(this.adColonyRewardedVideoZoneID))
        {
            this.rewardedVideoADC = ad;
        }
    }

    private void OnAdColonyVideoExpired(AdColony.InterstitialAd ad)
    {
        if (ad.ZoneId.Equals(this.adColonyVideoZoneID))
        {
            this.videoADC = null;
            Ads.RequestInterstitialAd(this.adColonyVideoZoneID, null);
        }
        else if (ad.ZoneId.Equals(this.adColonyRewardedVideoZoneID))
        {
            this.rewardedVideoADC = null;
            Ads.RequestInterstitialAd(this.adColonyRewardedVideoZoneID, null);
        }
    }

    private void OnAdColonyRewardedVideoCompleted(string zoneID, bool success, string name, int amount)
    {
        if (success && zoneID.Equals(this.adColonyRewardedVideoZoneID))
        {
            this.VideoWatchedCompletely(Configuration.SharedInstance.VideoReward);
            Time.timeScale = 1.0f;
        }
    }

    private void OnVungleVideoFinished(string placementID, AdFinishedEventArgs eventArgs)
    {
        if (eventArgs.IsCompletedView && placementID.Equals(this.vungleRewardedVideoPlacementID))
        {
            this.VideoWatchedCompletely(Configuration.SharedInstance.VideoReward);
            Time.timeScale = 1.0f;
        }
    }

    #endregion

    private void InitializeIDs()
    {
        this.admobBannerID = AdKeysController.AdmobBannerID;
        this.admobInterstitialID = AdKeysController.AdmobInterstitialID;
        this.unityAdsID = AdKeysController.UnityAdsID;
        this.chartboostAppID = AdKeysController.ChartboostAppID;
        this.chartboostAppSignature = AdKeysController.ChartboostAppSignature;
        this.appLovinAppID = AdKeysController.ApplovinAppID;
        this.adColonyAppID = AdKeysController.AdColonyAppID;
        this.vungleAppID = AdKeysController.VungleAppID;
        this.unityRewardedVideoZoneID = AdKeysController.UnityRewardedVideoZoneID;
        this.adColonyVideoZoneID = AdKeysController.AdColonyVideoZoneID;
        this.adColonyRewardedVideoZoneID = AdKeysController.AdColonyRewardedVideoZoneID;
        this.vungleVideoPlacementID = AdKeysController.VungleVideoPlacementID;
        this.vungleRewardedVideoPlacementID = AdKeysController.VungleRewardedVideoPlacementID;
    }
}
