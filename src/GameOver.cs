/*
 * On the game-over screen, deletes the saved scene, life and life-up keys at once. After 2.5 s it
 * asks the interstitial to show or fall back to Title, activates the fade and sets the banner
 * flag.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GameOver : MonoBehaviour {
    public GameObject Fade;
    public Interstitial admob;

    void Start()
    {
        PreviewLabs.PlayerPrefs.DeleteKey("SceneName");
        PreviewLabs.PlayerPrefs.DeleteKey("LIFE");
        PreviewLabs.PlayerPrefs.DeleteKey("Lifeup");
        PreviewLabs.PlayerPrefs.Flush();
        Invoke("FA",2.5f);
    }
    void FA () {
        admob.Check();
		Fade.SetActive (true);
	    AdMobManager.bannerOn = true;
	}
}
