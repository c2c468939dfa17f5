// Stand-in for the ad network that the game shows interstitials through, not that service: no ad
// is fetched or shown. It keeps the app id it was started with and records, for that id, each
// interstitial asked for.
using System.Collections.Generic;

public static class AdNetwork {
    public static string appId;
    public static readonly List<string> interstitialsShown = new List<string>();

    public static void Initialize (string id) {
        appId = id;
    }

    public static void ShowInterstitial () {
        interstitialsShown.Add(appId);
    }
}
