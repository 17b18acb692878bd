/*
 * The first Player to enter the trigger disables the box collider, shows the rubble effect and
 * swaps in the broken sprite; Stop blocks repeats.
 */
using UnityEngine;

public class kuzureruBlock : MonoBehaviour
{
	private bool Stop;

	public BoxCollider2D Bcol;

	public SpriteRenderer thissp;
	public Sprite sp;

	public GameObject GarekiEeffect;

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.tag == "Player") {
			if (!Stop) {
				Bcol.enabled = false;
				GarekiEeffect.SetActive (true);
				thissp.sprite = sp;
				Stop = true;
			}
		}
	}
}
