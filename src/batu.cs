/*
 * In Awake, if a FLAG key with num appended exists, enables col and destroys this object.
 */
using UnityEngine;

public class batu : MonoBehaviour {

	public Collider2D col;
	public string num;

	void Awake () {
		if(PreviewLabs.PlayerPrefs.HasKey("FLAG" + num))
		{
			col.enabled = true;
			Destroy(gameObject);
		}
	}

	void Update () {
	
	}
}
