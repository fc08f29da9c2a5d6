#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    public interface IBannerClient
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

        // Create a BannerView with custom position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Create a BannerView with custom absolute position.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen if the view is hidden.
        void ShowBannerView();

        // Hides the BannerView from the screen if the view is showing.
        void HideBannerView();

        // Destroy the BannerView and free memory.
        void DestroyBannerView();
    }
}
#endif
