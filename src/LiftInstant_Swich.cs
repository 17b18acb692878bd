using UnityEngine;

/// <summary>
/// Lift spawner that stays idle until ON runs, which plays the sound and enables spawning. UpLift
/// spawns at Dposi, otherwise DownLift at Uposi, and the timer starts at Instanttime, so the first
/// lift appears on the first frame after ON.
/// </summary>
public class LiftInstant_Swich : MonoBehaviour {

	public GameObject UpLift;
	public GameObject DownLift;
	public Transform Uposi;
	public Transform Dposi;
	public float Instanttime;
	float timer;
	bool on;
	public AudioSource audi;

	// Use this for initialization
	void Start () {
		timer = Instanttime;
	}

	void Update () {
		if (on == true) {
			timer += Time.deltaTime;
			if (timer >= Instanttime) {
				if (UpLift) {
					Instantiate (UpLift, Dposi.position, UpLift.transform.rotation);
				} else if (DownLift) {
					Instantiate (DownLift, Uposi.position, DownLift.transform.rotation);
				}
				timer = 0;
			}
		}
	}

	void ON(){
		audi.Play ();
		on = true;
	}

}
