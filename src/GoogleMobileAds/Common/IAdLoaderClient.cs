/*
 * Contract for a platform ad loader: LoadAd starts a request, and the result arrives through one
 * of two events.
 */
using System;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
