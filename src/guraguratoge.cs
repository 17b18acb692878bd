/*
 * A Player entering the trigger activates Col, stops the animation and lets gravity pull the body.
 * Any collision disables the damage collider and destroys the object one second later.
 */
using UnityEngine;

public class guraguratoge : MonoBehaviour
{
	public Rigidbody2D rigid;

	public Animation ani;

	public GameObject Col;

	public Collider2D Damagecol;

	public float gravity = 1.5f;

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Player") {
			Col.SetActive (true);
			ani.Stop ();
			rigid.gravityScale = gravity;
		}
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		Damagecol.enabled = false;
		Invoke ("d", 1);
	}

	void d ()
	{
		Destroy (this.gameObject);
	}
}
