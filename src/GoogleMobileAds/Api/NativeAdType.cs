namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum that represents the Native ad type. This type refers to the underlying native format of a
    /// native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Represents the custom template native ad type.
        /// </summary>
        CustomTemplate,
    }
}
