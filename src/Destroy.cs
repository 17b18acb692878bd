using UnityEngine;

public class Destroy : MonoBehaviour {

	public float time = 3;
    // Use this for initialization
	void Start () {
		// Removes this object time seconds after Start.
		Invoke ("d", time);
	}

	void d(){
		Destroy (this.gameObject);
	}
}
