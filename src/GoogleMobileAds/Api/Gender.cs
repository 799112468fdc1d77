namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes options for specifying gender of the user for ad requests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the default value of an unset Gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
