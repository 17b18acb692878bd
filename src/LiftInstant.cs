using UnityEngine;

/// <summary>
/// Every Instanttime seconds, spawns UpLift at Dposi, or DownLift at Uposi when UpLift is not set.
/// The timer starts at Instanttime, so the first lift spawns on the first frame.
/// </summary>
public class LiftInstant : MonoBehaviour {

	public GameObject UpLift;
	public GameObject DownLift;
	public Transform Uposi;
	public Transform Dposi;
	public float Instanttime;
	float timer;

	// Use this for initialization
	void Start () {
		timer = Instanttime;
	}

	void Update () {
		timer += Time.deltaTime;
		if (timer >= Instanttime) {
			if(UpLift){
				Instantiate (UpLift, Dposi.position, UpLift.transform.rotation);
			}
			else if(DownLift){
				Instantiate (DownLift, Uposi.position, DownLift.transform.rotation);
			}
			timer = 0;
		}	
	}

}
