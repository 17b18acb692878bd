using UnityEngine;
using GoogleMobileAds.Api;


public class Interstitial : MonoBehaviour
{
    public string Android_Interstitial;
    public string ios_Interstitial;
    // ゲーム広告の処理用
    private InterstitialAd interstitial = null;

    private AdRequest request = null;

    private bool is_close_interstitial = false;
    // 広告が閉じたかどうかを判定するのに利用


    void Awake()
    {
        RequestInterstitial();
    }


    void Update()
    {
    }
    public void RequestInterstitial()
    {
        // このシーンが始まったら、再度、広告を取得しにいくように
        #if UNITY_ANDROID
			string adUnitId = Android_Interstitial;
		#elif UNITY_IPHONE
			string adUnitId = ios_Interstitial;
		#else
			string adUnitId = "";
		#endif


        if (is_close_interstitial == true)
        {
            interstitial.Destroy();
        }
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
        interstitial.AdClosed += HandleAdClosed;

        is_close_interstitial = false;
    }

	public void Check(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show();
		}else{
            Invoke("Title",1.5f);
		}
	}

    void Title(){
		Application.LoadLevel ("Title");
    }
    // interstitial.Show()が呼ばれたらインタースティシャルを出す。
    public void ShowInterstitial()
    {
        interstitial.Show();
    }

    // 広告が閉じた
    private void HandleAdClosed(object sender, System.EventArgs e)
    {
        is_close_interstitial = true;

		Application.LoadLevel ("Title");
    }

    void OnDestroy()
    {
        interstitial.Destroy();
    }
}
