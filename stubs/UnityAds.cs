// Stand-in for the game's Unity Ads wrapper: an ad stand-in that reports the request and shows no ad.
using UnityEngine;

public class UnityAds
{
    public static UnityAds instance = new UnityAds();

    public void ShowIntertitial()
    {
        Host.Print("[ad] an interstitial was asked for; none is shown");
    }
}
