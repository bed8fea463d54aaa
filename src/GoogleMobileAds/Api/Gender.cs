/*
 * Enum of three values, Unknown (0), Male (1) and Female (2).
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
