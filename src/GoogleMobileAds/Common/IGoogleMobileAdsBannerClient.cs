/*
 * Banner ad client operations: create a view from an ad unit ID, size and top or bottom position,
 * then load a request, show, hide or destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd (AdRequest request);

        void ShowBannerView ();

        void HideBannerView ();

        void DestroyBannerView ();
    }
}
