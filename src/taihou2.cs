/*
 * Fires tama from posi only while the player stays in the trigger, playing taihou every Attacktime
 * seconds; timer starts at Attacktime, so the animation starts as soon as the player enters.
 */
using UnityEngine;

public class taihou2 : MonoBehaviour {

	public Transform posi;

	public GameObject tama;

	public SpriteRenderer thissp;

	public Sprite Attacksp;


	public float Attacktime;
	float timer;

	public Animator ani;

	bool stop = false;

	// Use this for initialization
	void Start () {
		timer = Attacktime;
	}

	void OnTriggerStay2D (Collider2D col) {

		if (col.tag == "Player") {

			timer += Time.deltaTime;

			if (timer >= Attacktime) {

				stop = false;
				ani.Play ("taihou");
				timer = 0;
			}

			if (thissp.sprite == Attacksp && !stop) {

				Instantiate (tama, posi.position, tama.transform.rotation);
				stop = true;
			}

		}

	}
}
