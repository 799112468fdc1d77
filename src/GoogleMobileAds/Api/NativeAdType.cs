namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the desired type of native ad. Not all native ad types are currently supported by the Unity SDK.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, this is also the default value of the enum.
        /// </summary>
        CustomTemplate
    }
}
