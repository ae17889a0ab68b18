using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Asset values are looked up by key; images come back as raw bytes and text as strings.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Get template id.
        string GetTemplateId();

        // Get the byte[] of a UnityEngine.Texture.
        byte[] GetImageByteArray(string key);

        // Get the list of available assets.
        List<string> GetAvailableAssetNames();

        // Get the string value associated with the key.
        string GetText(string key);

        // Perform clicks on assetName.
        void PerformClick(string assetName);

        // Record impression.
        void RecordImpression();
    }
}
