namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The gender information is not known.
        /// </summary>
        Unknown,

        /// <summary>
        /// The ad request is being made on behalf of a male.
        /// </summary>
        Male,

        /// <summary>
        /// The ad request is being made on behalf of a female.
        /// </summary>
        Female,
    }
}
