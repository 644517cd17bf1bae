namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad type using custom user templates.
        /// </summary>
        CustomTemplate,
    }
}
