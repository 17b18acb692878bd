/*
 * Moves the object along its own up direction at speed units per second.
 */
using UnityEngine;

public class moveYUKA : MonoBehaviour
{
	public float speed;

	void Start ()
	{
	
	}
	
	void Update ()
	{
		transform.position += transform.up * speed * Time.deltaTime;
	}
}
