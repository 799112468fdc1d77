using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Unity client interface for a custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template ID of the custom native template ad.
        /// </summary>
        /// <returns>The template ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image matching the given asset name.
        /// </summary>
        /// <returns>The image as byte array.</returns>
        /// <param name="key">The asset name corresponding to the image.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets list containing the available asset names of the loaded custom native template ad.
        /// </summary>
        /// <returns>The available asset names for the loaded ad.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the string value corresponding to the asset ID.
        /// </summary>
        /// <returns>The string value of the asset.</returns>
        /// <param name="key">The asset name for the corresponding asset.</param>
        string GetText(string key);

        /// <summary>
        /// Simulates a click on the asset that matches the given asset name.
        /// </summary>
        /// <param name="assetName">Asset name for the asset to be clicked.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records a mock impression for the custom native template ad.
        /// </summary>
        void RecordImpression();
    }
}
