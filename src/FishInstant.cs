/*
 * Keeps one fish present: whenever Fish is gone, Update spawns a new one here and re-arms the
 * trigger. The first Player entering after that sends the current fish On once.
 */
using UnityEngine;

public class FishInstant : MonoBehaviour {

	public GameObject Fish;
	public GameObject InstantFish;
	bool stop;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Fish == null) {
			Fish = Instantiate (InstantFish, this.transform.position, this.transform.rotation)as GameObject;
			stop = false;
		}
	
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "Player" && stop == false) {
			Fish.SendMessage ("On",null,SendMessageOptions.DontRequireReceiver);
			stop = true;
		}
	}
}
