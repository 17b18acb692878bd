/*
 * Moves its body horizontally at speed every physics step and destroys itself after ten seconds.
 */
using UnityEngine;

public class Lift2 : MonoBehaviour {
	public Rigidbody2D rigid;
	public float speed;
	// Use this for initialization
	void Start () {
		Invoke("a",10f);
	}
	
	void FixedUpdate () {
		rigid.velocity = new Vector2(speed,0);
	}

	void a(){
		Destroy(this.gameObject);
	}
}
