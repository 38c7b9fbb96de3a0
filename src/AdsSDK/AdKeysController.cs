using Secure;

namespace AdsSDK
{
    public class AdKeysController
    {
        public static string AdmobBannerID { get { return SecurePlayerPrefs.GetString("admobBanner", string.Empty); } }
        public static string AdmobInterstitialID { get { return SecurePlayerPrefs.GetString("admobInterstitial", string.Empty); } }
        public static string UnityAdsID { get { return SecurePlayerPrefs.GetString("unityAds", string.Empty); } }
        public static string ChartboostAppID { get { return SecurePlayerPrefs.GetString("chartboostAppID", string.Empty); } }
        public static string ChartboostAppSignature { get { return SecurePlayerPrefs.GetString("chartboostAppSig", string.Empty); } }
        public static string ApplovinAppID { get { return SecurePlayerPrefs.GetString("appLovinAppID", string.Empty); } }
        public static string AdColonyAppID { get { return SecurePlayerPrefs.GetString("adColonyAppID", string.Empty); } }
        public static string VungleAppID { get { return SecurePlayerPrefs.GetString("vungleAppID", string.Empty); } }
        public static string UnityRewardedVideoZoneID { get { return SecurePlayerPrefs.GetString("unityRewardedVideoZone", string.Empty); } }
        public static string AdColonyVideoZoneID { get { return SecurePlayerPrefs.GetString("adColonyVideoZone", string.Empty); } }
        public static string AdColonyRewardedVideoZoneID { get { return SecurePlayerPrefs.GetString("adColonyRewardedVideoZone", string.Empty); } }
        public static string VungleVideoPlacementID { get { return SecurePlayerPrefs.GetString("vungleVideoPlacementID", string.Empty); } }
        public static string VungleRewardedVideoPlacementID { get { return SecurePlayerPrefs.GetString("vungleRewardedVideoPlacementID", string.Empty); } }
    }
}
