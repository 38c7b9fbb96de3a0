// Plain stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network; it prints what it
// is asked to do and answers from what it was asked before.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize IABBanner = new AdSize(468, 60);
        public static readonly AdSize Leaderboard = new AdSize(728, 90);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner (screen width)");

        private readonly string text;

        public AdSize(int width, int height)
        {
            this.text = width + "x" + height;
        }

        private AdSize(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return this.text;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly string description;
        private bool destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.description = "AdMob banner '" + adUnitId + "' " + adSize + " at " + position;
            this.Print("created");
        }

        public void LoadAd(AdRequest request) { this.Print("LoadAd"); }
        public void Show() { this.Print("Show"); }
        public void Hide() { this.Print("Hide"); }

        public void Destroy()
        {
            this.Print("Destroy");
            this.destroyed = true;
        }

        private void Print(string call)
        {
            Console.WriteLine(this.description + ": " + call + (this.destroyed ? " ignored, destroyed" : string.Empty));
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("AdMob interstitial '" + this.adUnitId + "': LoadAd");
            // Marks the ad loaded at once, where the real SDK loads it over the network, so there
            // IsLoaded is true only after a load succeeds.
            this.loaded = true;
        }

        public bool IsLoaded()
        {
            return this.loaded;
        }

        public void Show()
        {
            Console.WriteLine("AdMob interstitial '" + this.adUnitId + "': Show");
            this.loaded = false;
        }
    }
}
