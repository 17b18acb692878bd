/*
 * Trigger hazard that sends a Player-tagged collider one death message for each enabled flag, so
 * enabling two flags sends two messages.
 */
using UnityEngine;

public class Damage : MonoBehaviour {

	public bool BaraBara;
	public bool Fire;
	public bool Water;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.tag == "Player") {
			if (BaraBara) {
                // DontRequireReceiver lets a collider that lacks the handler be skipped without an
                // error.
                col.SendMessage("BaraBaraDead", null, SendMessageOptions.DontRequireReceiver);
			}
			if (Fire) {
                col.SendMessage("FireDead", null, SendMessageOptions.DontRequireReceiver);
			}
			if (Water) {
                col.SendMessage("WaterDead", null, SendMessageOptions.DontRequireReceiver);
			} 
		}
	}
}
