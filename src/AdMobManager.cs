using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobManager : MonoBehaviour
{
    public string Android_Banner;
    public string ios_Banner;
    // UIS、End、GameOverが立てると、バナーを出す
    public static bool bannerOn = false;

    private BannerView banner = null;

    void Awake()
    {
        RequestBanner();
    }

    void Update()
    {
        if (bannerOn)
        {
            banner.Show();
        }
        else
        {
            banner.Hide();
        }
    }

    public void RequestBanner()
    {
        #if UNITY_ANDROID
			string adUnitId = Android_Banner;
		#elif UNITY_IPHONE
			string adUnitId = ios_Banner;
		#else
			string adUnitId = "";
		#endif

        // 画面の下にバナーを作って読み込む
        banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest.Builder().Build());
    }

    void OnDestroy()
    {
        banner.Destroy();
    }
}
