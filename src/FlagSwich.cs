using UnityEngine;

/// <summary>
/// Persistent switch: a Player touching it plays the sound and animation, activates TargetObj and
/// saves a FLAG key for this scene. When the scene loads again, Awake finds the key and replays the
/// animation.
/// </summary>
public class FlagSwich : MonoBehaviour {

	public Animation ani;
	bool Stop;
	public AudioSource audi;
	public AudioClip SE;
	public GameObject TargetObj;
	// Use this for initialization
	void Awake () {
        if (PreviewLabs.PlayerPrefs.HasKey("FLAG" + Application.loadedLevelName))
        {
            ani.Play();
			// Destroy(this) removes only this component; the object and its animation stay in
			// place.
			Destroy(this);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "Player" && Stop == false){
			audi.PlayOneShot(SE);
			ani.Play();
			TargetObj.SetActive(true);
			Stop = true;
            PreviewLabs.PlayerPrefs.SetInt("FLAG" + Application.loadedLevelName, 1);
		}
	}
}
