/*
 * Moves a 2D platform character from CnControls input. Update reads two ground probes and the
 * input into AxisX and the jump flag, and FixedUpdate turns these into an upward force and a new
 * velocity on every physics step. Horizontal speed ramps up while a direction is held. Triggers
 * handle goal, bounce and jump-stop zones, and each death method spawns its effect object and
 * destroys this one.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public Rigidbody2D rigid;

	public float AxisX;
	public float AxisY;

	public float speed;
	private float Speed;

	private float y;
	public bool[] check;

	public Transform[] checkpoint;

	public LayerMask layer;

	public Transform player;

	public Animator ani;

	public bool Stop;

	private bool ground;

	public bool jump;

	private float timer;

	public AudioSource audi;
	public AudioClip JumpSE;
	public AudioClip JumpSE2;

	public AudioClip StepSE;

	public GameObject Effect;

	private float steptimer;

	public GameObject fireDead;

	public GameObject barabaraDead;

	public GameObject waterDead;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		// Each probe is a linecast from the player to a checkpoint against layer. check[0] gates
		// step sounds, and either probe counts as ground.
		check [0] = Physics2D.Linecast (transform.position, checkpoint [0].position, layer);
		check [1] = Physics2D.Linecast (transform.position, checkpoint [1].position, layer);

		if (!Stop) {
			// The multiplier starts at 0.8, grows by 1.5 per second while input is held and is
			// capped at speed; with speed 3 it reaches the cap after about 1.5 seconds.
			Speed = Mathf.Clamp (Speed, 0, speed);
			AxisX = Speed * CnControls.CnInputManager.GetAxisRaw ("Horizontal");

			if (Mathf.Abs (AxisX) > 0) {
				Speed += 1.5f * Time.deltaTime;

				if (check [0]) {
					steptimer += Time.deltaTime;
				}

				// A step sound plays every 0.1 seconds of movement while check[0] hits.
				if (steptimer >= 0.1f) {
					audi.PlayOneShot (StepSE);
					steptimer = 0;
				}

				if (AxisX > 0) {
					// Facing left is shown by turning the player transform 180 degrees about Y.
					player.eulerAngles = new Vector2 (0, 0);
				} else {
					player.eulerAngles = new Vector2 (0, 180);
				}
			} else {
				Speed = 0.8f;
			}


			if (!check [0] && !check [1]) {
				ground = false;

				ani.Play ("Jump");
			} else {
				// Ground plays only on the first grounded frame, so the animation isn't restarted
				// every frame.
				if (!ground) {
					ani.Play ("Ground");
					ground = true;
				}

				ani.SetFloat ("Walk", Mathf.Abs (AxisX));



				if (CnControls.CnInputManager.GetButtonDown ("Jump")) {
					if (!jump) {
						ani.Play ("jumpstart");
						jump = true;
						audi.PlayOneShot (JumpSE);
						// The jump force lasts 0.155 seconds, and releasing the button cuts what
						// is left down to 0.05 seconds.
						Invoke ("JumpEnd", 0.155f);
					}
				}
			}


			if (CnControls.CnInputManager.GetButtonUp ("Jump")) {
				if (jump) {
					CancelInvoke ("JumpEnd");
					Invoke ("JumpEnd", 0.05f);
				}
			}
		}
	}

	void JumpEnd ()
	{
		jump = false;
	}

	void FixedUpdate ()
	{
		if (jump) {
			rigid.AddForce (new Vector2 (0, 250), ForceMode2D.Force);
		}

		// Velocity is replaced on every physics step, so it comes from AxisX and AxisY and not
		// from earlier motion.
		rigid.velocity = new Vector2 (AxisX, AxisY);


	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Finish") {
			if (!Stop) {
				// Setting Stop freezes input handling, and zeroing AxisX stops horizontal motion
				// in FixedUpdate.
				col.SendMessage ("Open", SendMessageOptions.DontRequireReceiver);

				AxisX = 0;
				ani.SetFloat ("Walk", 0);
				ani.Play ("Ground");

				Stop = true;

			}
		}

		if (col.tag == "Bound") {
			col.SendMessage ("Action", SendMessageOptions.DontRequireReceiver);

			// Bound reuses the jump flag for a longer 0.45-second push, even in midair.
			jump = true;
			audi.PlayOneShot (JumpSE2);
			Invoke ("JumpEnd", 0.45f);
		}

		if (col.tag == "JumpStop") {
			JumpEnd ();
		}
	}


	void BaraBaraDead ()
	{
		Instantiate (barabaraDead, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}

	void FireDead ()
	{
		Instantiate (fireDead, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}

	void WaterDead ()
	{
		Instantiate (waterDead, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}
}
