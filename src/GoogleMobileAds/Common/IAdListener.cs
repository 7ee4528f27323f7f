/*
 * Callbacks for each stage of an ad: loaded, failed with a message, opened, closing, closed,
 * application left.
 */
namespace GoogleMobileAds.Common
{
    interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad (string message);
        void FireAdOpened ();
        void FireAdClosing ();
        void FireAdClosed ();
        void FireAdLeftApplication ();
    }
}
