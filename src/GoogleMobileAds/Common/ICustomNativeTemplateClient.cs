#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR

namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    public interface ICustomNativeTemplateClient
    {
        // Gets the template ID of the native ad.
        string GetTemplateId();

        // Returns the image bytes pointed by the provided key.
        byte[] GetImageByteArray(string key);

        // Returns the list of available asset names.
        List<string> GetAvailableAssetNames();

        // Gets the text pointed by the provided key.
        string GetText(string key);

        // Signals that an user clicked on an image or any other asset that isn't treated as a
        // button.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
#endif
