// Plain stand-in for Unity Ads (UnityEngine.Advertisements): no network. Nothing that src/ calls
// loads a Unity ad, so none is ever ready.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished, Skipped, Failed }

    public static class Advertisement
    {
        public static bool IsReady()
        {
            return false;
        }

        public static void Show()
        {
            Console.WriteLine("Unity Ads: Show");
        }
    }
}
