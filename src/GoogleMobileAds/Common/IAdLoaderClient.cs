using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This is the client object responsible for building ad loaders.
    public interface IAdLoaderClient
    {
      /// <summary>
      /// Handlers attached after LoadAd can miss a result raised before they attach.
      /// </summary>
      event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
      event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
      void LoadAd(AdRequest request);
    }
}
