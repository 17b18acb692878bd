/*
 * Fires only while the player is in the trigger, picking a random prefab from tama at the start of
 * each cycle and spawning it when the sprite reaches Attacksp.
 */
using UnityEngine;

public class taihou3 : MonoBehaviour {

	public Transform posi;

	public GameObject[] tama;

	public SpriteRenderer thissp;

	public Sprite Attacksp;


	public float Attacktime;
	float timer;

	public Animator ani;

	bool stop = false;

	int i = 0;
	// Use this for initialization
	void Start () {
		timer = Attacktime;
	}

	void OnTriggerStay2D (Collider2D col) {

		if (col.tag == "Player") {

			timer += Time.deltaTime;

			if (timer >= Attacktime) {

				// Integer Random.Range excludes the top value, so with three prefabs i is 0, 1 or
				// 2.
				i = Random.Range (0, tama.Length);

				stop = false;
				ani.Play ("taihou");
				timer = 0;
			}

			if (thissp.sprite == Attacksp && !stop) {

				Instantiate (tama [i], posi.position, tama [i].transform.rotation);
				stop = true;
			}

		}

	}

}
