using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required for any Google Mobile Ads Unity plugin that supports ad networks
    // that loads interstitial ads.
    interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Takes only the ad unit; targeting arrives later with the AdRequest passed to LoadAd.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
