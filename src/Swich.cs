/*
 * On the first collision from a Player-tagged object, plays the sound and the animation and sends
 * ON to TargetObj. Stop blocks any repeat, and a target without ON raises no error.
 */
using UnityEngine;

public class Swich : MonoBehaviour
{
	public Animation ani;

	private bool Stop;

	public AudioSource audi;
	public AudioClip SE;

	public GameObject TargetObj;

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "Player") {
			if (!Stop) {
				audi.PlayOneShot (SE);
				ani.Play ();
				TargetObj.SendMessage ("ON", SendMessageOptions.DontRequireReceiver);
				Stop = true;
			}
		}
	}
}
