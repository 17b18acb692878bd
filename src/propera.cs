/*
 * Runs a fan in cycles: it blows for time seconds while the wind speed sokudo and the spin p climb
 * toward 3, then winds sokudo back down to zero, stops the sound and the effect, and rests until
 * the timer returns to time. While the player is in the trigger, the player's body is pushed
 * upward or sideways with a force of power times sokudo.
 */
using UnityEngine;

public class propera : MonoBehaviour {

	public float power;
	public float p;

	public Transform Propera;
	public float sokudo;

	float timer;
	public float time;

	public bool up;

	Collider2D Player;
	bool on = false;

	public AudioSource audi;
	bool audistop=false;

	public GameObject effect;
	// Use this for initialization
	void Start () {
		timer = time;
	}
	
	// Update is called once per frame
	void Update () {

		sokudo = Mathf.Clamp (sokudo, 0, 3);

		p = Mathf.Clamp (p, 0, 3);

		Propera.Rotate (0f, 0f, p * 5);
		timer += Time.deltaTime;


		if (timer >= time) {

			if (!audistop) {
				audi.Play ();
				effect.SetActive (true);
				audistop = true;

				// end sets timer to -2, so the next blow starts time plus 2 seconds later; with
				// time 3 that is 5 seconds.
				Invoke ("end", time);
			}

			p += Time.deltaTime;
			

			sokudo += Time.deltaTime;

		} else {
			
			if (sokudo > 0) {
				p = sokudo;

				sokudo -= Time.deltaTime;

			} else {

				audistop = false;
				effect.SetActive (false);
				audi.Stop ();
			
			}
		}

	}
	void end(){
		timer = -2.0f;
	}

	void FixedUpdate(){


		if (on && Player) {

			if (up) {
				
				Player.attachedRigidbody.AddForce (new Vector2 (0.0f, power * sokudo));
	
			} else {
			
				// The sideways push also adds a fixed upward force of 20.
				Player.attachedRigidbody.AddForce (new Vector2 (power * sokudo, 20));

			}
		}

	}

	void OnTriggerStay2D(Collider2D col){

		if (col.tag == "Player") {
		
			on = true;

			Player = col;
		}
	
	}

	void OnTriggerExit2D(Collider2D col){

		if (col.tag == "Player") {

			// Halving the speed on exit lowers both the push and the spin.
			sokudo = sokudo / 2;

			on = false;

			Player = col;
		}

	}

}
