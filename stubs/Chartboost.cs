// Plain stand-in for the Chartboost SDK (ChartboostSDK): no network; an interstitial is there once
// cached, until it is shown. Its callback is a plain static delegate that the host or a test raises.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public static CBLocation locationFromName(string name)
        {
            return new CBLocation(name);
        }

        public override string ToString()
        {
            return this.name;
        }
    }

    public static class Chartboost
    {
        public static Action<CBLocation, int> didCompleteRewardedVideo;

        private static readonly HashSet<string> cached = new HashSet<string>();

        public static void cacheInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: cacheInterstitial at " + location);
            cached.Add(location.ToString());
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached.Contains(location.ToString());
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: showInterstitial at " + location + (cached.Remove(location.ToString()) ? string.Empty : ", none cached"));
        }
    }
}
