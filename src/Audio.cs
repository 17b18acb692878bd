/*
 * Keeps one BGM object across scene loads, destroying any later copy found by that name, and
 * removes it once scene "10" is loaded.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if (GameObject.Find ("BGM")) {
			Destroy(this.gameObject);
		}
		else {
			this.gameObject.name= "BGM";
			DontDestroyOnLoad(this.gameObject);
		}
    }
    void Update(){
		if (Application.loadedLevelName == "10") {
            Destroy(this.gameObject);
        }
    }
}
