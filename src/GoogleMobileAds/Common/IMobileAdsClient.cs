using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// These settings are app-wide, not per ad. The pause setting concerns iOS only.
    /// </summary>
    public interface IMobileAdsClient
    {
      // Initializes the Mobile Ads SDK.
      void Initialize(string appId);

      /// sets the global app volume
      void SetApplicationVolume(float volume);

      /// sets the global mute state
      void SetApplicationMuted(bool muted);

      /// sets the iOS app behavior on pause
      void SetiOSAppPauseOnBackground(bool pause);
    }
}
