/*
 * Plays the sound and the animation when timer reaches time, then resets timer to time minus 2.
 * After that the trap fires every 2 seconds; with time 0.5, the first fires at 0.5 seconds.
 */
using UnityEngine;

public class togeTrrap : MonoBehaviour
{
	public Animation ani;
	public float time;
	private float timer;

	public AudioSource audi;
	public AudioClip SE;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		timer += Time.deltaTime;

		if (timer >= time) {
			audi.PlayOneShot (SE);
			ani.Play ();
			timer = -(2f - time);
		}
	}
}
