/*
 * Interstitial ad client operations: create by ad unit ID, load a request, check whether loaded,
 * show, destroy.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd (string adUnitId);

        void LoadAd (AdRequest request);

        bool IsLoaded ();

        void ShowInterstitial ();

        void DestroyInterstitial ();
    }
}
