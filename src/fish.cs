/*
 * On launches the fish with a force, a splash effect and a sound, stops the effect 0.3 seconds
 * later and destroys the fish after 3 seconds. After that pause, dropping below its starting
 * height plays the splash once more.
 */
using UnityEngine;

public class fish : MonoBehaviour
{
	public Rigidbody2D rigid;
	public Vector2 direction;

	public AudioSource audi;

	private bool ok;

	private float orizin;

	public ParticleSystem effect;

	void Start ()
	{
		orizin = transform.position.y;
	}
	
	void Update ()
	{
		if (ok) {
			if (transform.position.y < orizin) {
				effect.enableEmission = true;
				audi.Play ();

				ok = false;
			}
		}
	}

	void On ()
	{
		rigid.isKinematic = false;
		rigid.AddForce (direction);

		effect.enableEmission = true;
		audi.Play ();

		Invoke ("F", 0.3f);
		Invoke ("D", 3f);
	}

	void F ()
	{
		effect.enableEmission = false;
		ok = true;
	}

	void D ()
	{
		Destroy (gameObject);
	}
}
