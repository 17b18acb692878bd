/*
 * Door sequence: Open plays the open animation and sound, A follows one second later to raise the
 * sprite's sorting order and close the door, and B loads the scene named by NextSceneNum one
 * second after that.
 */
using UnityEngine;

public class Door : MonoBehaviour {

	public Animator ani;
	public SpriteRenderer DoorSprite;
	public AudioSource audi;
	public AudioClip OpenSE;
	public int NextSceneNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Open(){
		ani.Play ("DoorOpen");
		audi.PlayOneShot (OpenSE);
		Invoke ("A", 1f);
	}

	void A(){
		DoorSprite.sortingOrder = 2;
		audi.PlayOneShot (OpenSE);
		ani.Play ("DoorClose");
		Invoke ("B", 1f);
	}
	void B(){
		Application.LoadLevel (""+NextSceneNum);
	}

}
