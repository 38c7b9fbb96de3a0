// Plain stand-in for the Vungle SDK: no network; it prints what it is asked to do. Nothing that src/
// calls loads a Vungle ad, so none is ever available. Its callback is a plain static delegate that the
// host or a test raises as the SDK would.
using System;

public static class Vungle
{
    public static Action<string, AdFinishedEventArgs> onAdFinishedEvent;

    public static bool isAdvertAvailable(string placementId)
    {
        return false;
    }

    public static void playAd(string placementId)
    {
        Console.WriteLine("Vungle: playAd '" + placementId + "'");
    }

    public static void onPause()
    {
        Console.WriteLine("Vungle: onPause");
    }

    public static void onResume()
    {
        Console.WriteLine("Vungle: onResume");
    }
}

public class AdFinishedEventArgs
{
    public bool IsCompletedView { get; set; }
}
