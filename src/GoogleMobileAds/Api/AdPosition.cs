using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Cross platform values for configuring how an ad view is positioned on
    // screen.
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        /// <summary>
        /// The values are plain ordinals from Top at 0, so Center is 6.
        /// </summary>
        Center
    }
}
