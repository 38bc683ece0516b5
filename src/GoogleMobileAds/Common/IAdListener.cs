namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This is an internal interface for an object that listens for events that occur in ad objects
    /// when intercepted by the UnityAdsPlugin.jar.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// This method pipes the message that an ad has loaded to the responsible client.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// This method pipes the message that an ad has failed to load to the responsible client.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// This method pipes the message that an ad has been clicked to the responsible client.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// This method pipes the message that an ad has started closing to the responsible client.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// This method pipes the message that an ad has closed to the responsible client.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// This method pipes the message that an ad has left the application to the responsible 
        /// client.
        /// </summary>
        void FireAdLeftApplication();
    }
}
