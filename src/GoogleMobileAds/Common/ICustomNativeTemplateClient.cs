using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The template that is used to populate assets for a custom native
    // ad. The template declares the schema of assets. All the custom native
    // ad must choose the template, so they can fill the assets out.
    public interface ICustomNativeTemplateClient
    {
      /// <summary>
      /// Identifies the template whose asset schema the keys below follow.
      /// </summary>
      string GetTemplateId();
      /// <summary>
      /// Keys are asset names, such as those returned by GetAvailableAssetNames.
      /// </summary>
      byte[] GetImageByteArray(string key);
      List<string> GetAvailableAssetNames();
      string GetText(string key);
      /// <summary>
      /// Reports a click on the named asset.
      /// </summary>
      void PerformClick(string assetName);

      // Records the impression with the Google Mobile Ads SDK, so ad metrics
      // are consistent across all mediated ads.
      void RecordImpression();
    }
}
