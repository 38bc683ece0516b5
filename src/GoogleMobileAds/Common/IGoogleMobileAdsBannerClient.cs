using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is an internal interface for Banner clients for the GoogleMobileAds Unity plugin.
    /// This interface defines which methods of the Java plugin object are accessed from the C#
    /// code.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// This method calls the GoogleMobileAds Unity plugin to create a BannerView.
        /// </summary>
        /// <param name="adUnitId">Your AdMob publisher ID.</param>
        /// <param name="adSize">The banner size to display.</param>
        /// <param name="position">The position of 
        /// the banner view on the screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// This method calls the GoogleMobileAds Unity plugin to create an AdRequest and load the 
        /// BannerView.
        /// </summary>
        /// <param name="request">The AdRequest object to pass to the plugin.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// This method shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// This method hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// This method destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
