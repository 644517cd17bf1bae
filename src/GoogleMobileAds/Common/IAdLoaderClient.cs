namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // Internal interface to decouple AdLoader user facing class from the platform specific
    // clients.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        /// <summary>
        /// Load results arrive through the events above, not as a return value.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
