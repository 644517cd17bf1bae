namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies an end user's gender as provided by the publisher.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// End user's gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// End user is male.
        /// </summary>
        Male,

        /// <summary>
        /// End user is female.
        /// </summary>
        Female
    }
}
