// Plain stand-in for the AdColony SDK: no network; it prints what it is asked to do. Its callbacks
// are plain static delegates that the host or a test raises as the SDK would.
using System;

namespace AdColony
{
    public class InterstitialAd
    {
        public InterstitialAd(string zoneId)
        {
            this.ZoneId = zoneId;
        }

        public string ZoneId { get; private set; }
    }

    public static class Ads
    {
        public static Action<InterstitialAd> OnRequestInterstitial;
        public static Action<InterstitialAd> OnExpiring;
        public static Action<string, bool, string, int> OnRewardGranted;

        public static void RequestInterstitialAd(string zoneId, object adOptions)
        {
            Console.WriteLine("AdColony: RequestInterstitialAd zone '" + zoneId + "'");
        }

        public static void ShowAd(InterstitialAd ad)
        {
            Console.WriteLine("AdColony: ShowAd zone '" + ad.ZoneId + "'");
        }
    }
}
