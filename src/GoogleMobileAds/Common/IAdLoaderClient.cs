#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Common
{
    using System;

    using GoogleMobileAds.Api;

    public interface IAdLoaderClient
    {
        // Occurs when the ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a native custom template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads a new ad.
        void LoadAd(AdRequest request);
    }
}
#endif
