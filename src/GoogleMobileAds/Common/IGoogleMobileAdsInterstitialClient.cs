using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is an internal interface for Interstitial clients for the GoogleMobileAds Unity plugin.
    /// This interface defines which methods of the Java plugin object are accessed from the C# 
    /// code.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// This method calls the GoogleMobileAds Unity plugin to create an Interstitial object.
        /// </summary>
        /// <param name="adUnitId">Your AdMob publisher ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// This method calls the GoogleMobileAds Unity plugin to create an AdRequest and load the 
        /// AdView.
        /// </summary>
        /// <param name="request">The AdRequest object to pass to the plugin.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// This method queries the underlying Google Mobile Ads Unity plugin to determine 
        /// whether the interstitial has loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// This method shows the interstitial object when it's loaded.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// This method destroys the interstitial object when it's loaded.
        /// </summary>
        void DestroyInterstitial();
    }
}
