/*
 * Moves Block toward MovePosi once a Player-tagged collider enters this trigger, playing audi the
 * first time only. Start picks the larger axis of MovePosi's local offset, with ties going to x.
 * Update then steps by the stored offset while Block's size on that axis has not passed the
 * target's.
 */
using UnityEngine;

public class NigeruBlock : MonoBehaviour
{
	public Transform Block;
	public Transform MovePosi;

	public float speed;

	private Vector3 dis;

	private bool on;

	public AudioSource audi;

	private bool x;
	private bool y;

	void Start ()
	{
		if (Mathf.Abs (MovePosi.localPosition.x) >= Mathf.Abs (MovePosi.localPosition.y)) {
			x = true;
		} else {
			y = true;
		}

		// dis is fixed here, so each frame moves by the whole offset times speed and deltaTime;
		// for example, dis (4,0) with speed 0.5 gives 2 units per second.
		dis = MovePosi.localPosition - Block.localPosition;

	}
	
	void Update ()
	{
		if (x) {
			if (Mathf.Abs (Block.localPosition.x) <= Mathf.Abs (MovePosi.localPosition.x)) {
				if (on) {
					Block.localPosition += dis * speed * Time.deltaTime;
				}
			}
		}

		if (y) {
			if (Mathf.Abs (Block.localPosition.y) <= Mathf.Abs (MovePosi.localPosition.y)) {
				if (on) {
					Block.localPosition += dis * speed * Time.deltaTime;
				}
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Player") {

			if (!on) {
				on = true;
				audi.Play ();
			}
		}
	}
}
