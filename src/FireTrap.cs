/*
 * Trap that replaces itself with a Fire instance when a Player enters its trigger. It does so on
 * every entry when on is set, and otherwise on one entry in three, since Random.Range(0, 3)
 * returns 0, 1 or 2.
 */
using UnityEngine;

public class FireTrap : MonoBehaviour {
	public GameObject Fire;
	public bool on;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
        if (on == true && col.tag == "Player"){
			Instantiate (Fire, this.transform.position, this.transform.rotation);
			Destroy (this.gameObject);
		}else{
        if (Random.Range(0, 3) == 1 && col.tag == "Player"){
				Instantiate (Fire, this.transform.position, this.transform.rotation);
				Destroy (this.gameObject);
			}
		}
	}

}
