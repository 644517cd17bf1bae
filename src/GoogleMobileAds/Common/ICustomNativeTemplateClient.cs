namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    // Internal interface to decouple CustomNativeTemplateAd user facing class from the platform
    // specific clients.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Keys come from GetAvailableAssetNames, and image assets are returned as raw bytes.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
