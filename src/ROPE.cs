/*
 * Once this object has no children, rope stays true. Each physics step then sets rigid's velocity
 * to its negated horizontal part with no vertical part, so (2, -5) becomes (-2, 0).
 */
using UnityEngine;

public class ROPE : MonoBehaviour
{
	private bool rope;

	private float AxisX;

	public Rigidbody2D rigid;

	private Vector3 dis;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (transform.childCount > 0) {
		} else {
			rope = true;
		}
	}

	void FixedUpdate ()
	{
		if (rope) {
			dis = Vector3.zero - new Vector3 (rigid.velocity.x, 0, 0);
			rigid.velocity = dis;
		}	
	}
}
