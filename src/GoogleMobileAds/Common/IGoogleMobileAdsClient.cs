/*
 * Internal contracts between the public ad API and a platform back end: the banner and
 * interstitial clients take create, load, show and destroy calls, and the listener interfaces
 * carry ad events and purchase checks back up to the caller.
 */
namespace GoogleMobileAds.Common {
  using GoogleMobileAds.Api;
 
  internal interface IAdListener {
    void FireAdLoaded();

    void FireAdFailedToLoad(string message);

    void FireAdOpened();

    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();
  }

  internal interface IGoogleMobileAdsBannerClient {
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }

  internal interface IGoogleMobileAdsInterstitialClient {
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();

    /// <summary>
    /// Passes the listener that forwards purchase results and SKU checks, along with the Android
    /// public key as a plain string.
    /// </summary>
    void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);

  }

  internal interface IInAppPurchaseListener {
    void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

    bool FireIsValidPurchase(string sku);
  }

}
