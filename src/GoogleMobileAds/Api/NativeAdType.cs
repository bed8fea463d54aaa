/*
 * Enum with a single value, CustomTemplate, whose underlying value is 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
