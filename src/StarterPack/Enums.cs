namespace StarterPack
{
    public enum AccountTitle
    {
    }

    public enum Location
    {
        PlayNext,
        Back,
        Paused,
        LevelFailed,
        LevelClear,
        MainMenu
    }

    /// <summary>
    /// Spelled as the provider lists saved in the prefs name them
    /// </summary>
    public enum AdsProvider
    {
        Admob,
        AppLovin,
        Chartboost,
        UnityAds,
        AdColony,
        Vungle
    }

    public enum BannerSize
    {
        Banner,
        IABBanner,
        Leaderboard,
        MediumRectangle,
        SmartBanner,
        Custom
    }
}
