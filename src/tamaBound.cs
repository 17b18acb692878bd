/*
 * A bouncing bullet moving horizontally: on hitting a Player or Tama collider it spawns effect,
 * sends BaraBaraDead and is destroyed, and on hitting anything else it plays SE and reverses at
 * its starting speed.
 */
using UnityEngine;

public class tamaBound : MonoBehaviour {

	public Rigidbody2D rigid;

	public float speed;
	public GameObject effect;

	public float s;

	public AudioSource audi;
	public AudioClip SE;

	void Start () {


		s = Mathf.Abs (speed);
	
	}
	
	void FixedUpdate () {
		rigid.velocity = new Vector2 (speed, 0.0f);
	}

	void OnTriggerEnter2D(Collider2D col){

		if (col.tag == "Player" || col.tag == "Tama") {
		
			Instantiate (effect, this.transform.position, this.transform.rotation);
			col.SendMessage ("BaraBaraDead",SendMessageOptions.DontRequireReceiver);

			Destroy (this.gameObject);
		} else {

			audi.PlayOneShot (SE);
			if (speed > 0) {
				// Both ways keep s, the original size.
				speed = -s;

			}else if (speed < 0) {
			
				speed = s;
			}
			
		}
	
	}
}
