using UnityEngine;

/// <summary>
/// Walks left and right at random, changing direction at random intervals.
/// </summary>
public class RandamMove : MonoBehaviour {

	public Rigidbody2D rigid;
	private float x;
	private float timer;
	private float time;
	// Use this for initialization
	void Start () {
		x = -1;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// Each time the interval runs out, flips between -0.3 and 0.3 and draws a new 0–0.6 second
		// interval.
		if (timer >= time) {
			if(x > 0)
			{x = -0.3f;}else{x = 0.3f;}
			time = Random.Range(0,0.6f);
			timer=0;
		}
	}
	void FixedUpdate(){
		rigid.velocity = new Vector2(x, 0);
	}
}
