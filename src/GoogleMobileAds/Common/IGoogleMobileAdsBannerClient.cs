using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required for any Google Mobile Ads Unity plugin that supports ad networks
    // that loads banner ads.
    interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Takes the ad unit, size and screen position (Top or Bottom) for the banner.
        /// </summary>
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
