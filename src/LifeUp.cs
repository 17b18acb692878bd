using UnityEngine;
using PreviewLabs;

/// <summary>
/// Extra life: a Player touching it adds a life, spawns the effect and saves this scene's name
/// under Lifeup. Awake then deletes the pickup when the same scene loads again; the key holds one
/// name, so only the latest scene counts.
/// </summary>
public class LifeUp : MonoBehaviour {

	 public GameObject effect;
	// Use this for initialization
	void Awake () {
		if(PreviewLabs.PlayerPrefs.GetString ("Lifeup") == Application.loadedLevelName){
			Destroy (this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"){
			PlayerLife.Life ++;
			PlayerLife.Stop = false;
            Instantiate(effect, transform.position, transform.rotation);
			PreviewLabs.PlayerPrefs.SetString("Lifeup",Application.loadedLevelName);
			Destroy(this.gameObject);
		}
		
	}
}
