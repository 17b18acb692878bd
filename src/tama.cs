/*
 * Moves a bullet at a fixed horizontal speed; on entering any trigger it spawns effect, sends
 * BaraBaraDead to the other collider and destroys itself.
 */
using UnityEngine;

public class tama : MonoBehaviour {

	public Rigidbody2D rigid;

	public float speed;
	public GameObject effect;
	void Start () {
	
	}
	
	void FixedUpdate () {
		rigid.velocity = new Vector2 (speed, 0.0f);
	}

	void OnTriggerEnter2D(Collider2D col){

		Instantiate (effect, this.transform.position, this.transform.rotation);
		col.SendMessage ("BaraBaraDead",SendMessageOptions.DontRequireReceiver);
	
		Destroy (this.gameObject);
	
	}
}
