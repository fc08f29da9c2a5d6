using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Interstitial ads. One is loaded at start; RequestInterstitial loads the next one, and
/// showInterstitialAd shows it only once it has loaded.
/// </summary>
public class AdmobScript : MonoBehaviour
{
    public string interstitialAdUnitId;
    private InterstitialAd interstitial;

    void Start()
    {
        RequestInterstitial();
    }

    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialAdUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void showInterstitialAd()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
