using UnityEngine;

/// <summary>
/// Enemy whose circle damage collider is enabled only while the sprite shows Attacksp. The first
/// Player entering its trigger plays the attack and sound and raises the sorting order; stop is
/// never reset, so this happens once.
/// </summary>
public class LifeAnkou : MonoBehaviour {

	public CircleCollider2D Damagecol;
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
			ani.Play("LifeAnkou");
			audi.PlayOneShot(SE);
			thissp.sortingOrder = 2;
			stop = true;
		}
	}
}
