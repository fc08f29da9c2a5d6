#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}
#endif
