using UnityEngine;

/// <summary>
/// Door enemy whose box damage collider is enabled only on frames where the sprite shows Attacksp.
/// A Player entering its trigger starts the attack animation and sound, and stop blocks further
/// triggers until RE clears it one second later.
/// </summary>
public class DoorMonstar : MonoBehaviour {

	public BoxCollider2D Damagecol;
	public SpriteRenderer thissp;
	public Sprite Attacksp;
	public Animator ani;
	bool stop;
	public AudioSource audi;
	public AudioClip SE;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (thissp.sprite == Attacksp){
			Damagecol.enabled = true;
		}else{
			Damagecol.enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "Player" && !stop) {
			ani.Play("DoorMonstar");
			audi.PlayOneShot(SE);
			stop = true;
			Invoke("RE",1);
		}
	}

	void RE(){
		stop = false;
	}

}
