/*
 * Fires every Attacktime seconds: it plays taihou and spawns one tama at posi once the sprite
 * reaches Attacksp, and stop allows only one shot per cycle.
 */
using UnityEngine;

public class taihou : MonoBehaviour {

	public Transform posi;

	public GameObject tama;

	public SpriteRenderer thissp;

	public Sprite Attacksp;

	public float Attacktime;
	float timer;

	public Animator ani;

	bool stop = false;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;

		if (timer >= Attacktime) {
		
			stop = false;
			ani.Play ("taihou");
			timer = 0;
		}

		if (thissp.sprite == Attacksp && !stop) {
		
			Instantiate (tama,posi.position,tama.transform.rotation);
			stop = true;
		}

	}
}
