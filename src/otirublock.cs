/*
 * Drops a body after time seconds and starts its animation 0.7 seconds earlier; when it comes to
 * rest, it is made kinematic again, Effect is hidden and SE plays.
 */
using UnityEngine;

public class otirublock : MonoBehaviour {

	public Rigidbody2D rigid;
	public float time;
	bool on;
	public Animation ani;

	public AudioSource audi;
	public AudioClip SE;

	public GameObject Effect;

	// Use this for initialization
	void Start () {

		Invoke ("ANI", time-0.7f);
		Invoke ("Down", time);
	}

	void ANI(){
		ani.Play ();
	}

	void Down(){

		rigid.isKinematic = false;
		on = true;
	}

	// Update is called once per frame
	void Update () {

		if (on && rigid.IsSleeping ()) {

			if (Effect) {
				Effect.SetActive (false);
			}

			rigid.isKinematic = true;

			audi.PlayOneShot (SE);

			on = false;
		}
	}
}
