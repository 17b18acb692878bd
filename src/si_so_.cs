/*
 * Each physics step subtracts the rotation from angular velocity, pulling the body back toward
 * zero; a rotation of 10 adds -10.
 */
using UnityEngine;

public class si_so_ : MonoBehaviour
{
	public Rigidbody2D rigid;

	private Vector3 origin;

	private Vector3 dis;

	void Start ()
	{
	
	}

	void FixedUpdate ()
	{
		Debug.Log (rigid.rotation);
		dis = Vector3.zero - new Vector3 (0, 0, rigid.rotation);
		rigid.angularVelocity += dis.z;
	}
}
