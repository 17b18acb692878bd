using UnityEngine;

public class kaiten : MonoBehaviour {

	public Rigidbody2D rigid;
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Set every frame, so the spin stays at speed degrees per second.
		rigid.angularVelocity = speed;
	
	}
}
