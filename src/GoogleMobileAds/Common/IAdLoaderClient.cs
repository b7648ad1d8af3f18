/*
 * Declares the events and load call an ad loader client exposes: load a request, then hear of
 * failure or a custom template ad.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs>
                 OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs>
                 OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
