#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    public interface IInterstitialClient
    {
        // Occurs when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user is about to return to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Checks to see if the interstitial ad is loaded.
        bool IsLoaded();

        // Displays the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad object and all of its resources.
        void DestroyInterstitial();
    }
}
#endif
