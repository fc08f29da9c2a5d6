// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network is reached. An
// interstitial loads at once and, when shown, writes a line saying so; a shown ad is used up.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Interstitial ad shown (" + adUnitId + ")");
        }
    }
}
