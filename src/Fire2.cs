using UnityEngine;

public class Fire2 : MonoBehaviour {

	public Rigidbody2D rigid;
	public float x;
	public float y;
	// Use this for initialization
	void Start () {
		// Pushes once at start, and after that only physics moves it.
		rigid.AddForce (new Vector2(x, y));
	}
	
	// Update is called once per frame
	void Update () {

	}
}
