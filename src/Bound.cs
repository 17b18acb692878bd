using UnityEngine;

public class Bound : MonoBehaviour
{
    public Animator ani;

	// Use this for initialization
	void Start ()
	{
	
	}
	void Action()
	{
		// Plays the state named "bound" on ani's default layer.
		ani.Play ("bound");
	}
}
