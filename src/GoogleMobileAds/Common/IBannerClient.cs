using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd fills the view made by CreateBannerView; the result arrives through OnAdLoaded or
    /// OnAdFailedToLoad, not as a return value.
    /// </summary>
    internal interface IBannerClient
    {
        // Invoked when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Invoked when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Invoked when an ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Invoked when the user is about to return to the application after tapping on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Invoked when the user is about to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a new ad for display in the banner view.
        void LoadAd(AdRequest request);

        // Displays the ad in a banner view.
        void ShowBannerView();

        // Hides the single visible ad.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
