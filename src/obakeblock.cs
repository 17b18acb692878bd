/*
 * While the player stays in the trigger, plays obake_block at most once every two seconds; colobj
 * is active only while the sprite shows ActionSp.
 */
using UnityEngine;

public class obakeblock : MonoBehaviour {



	public Animator ani;
	public SpriteRenderer sp;
	public Sprite ActionSp;
	public GameObject colobj;

	bool stop = false;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (sp.sprite == ActionSp) {
			colobj.SetActive (true);
		} else {
			colobj.SetActive (false);
		}


	}

	void OnTriggerStay2D(Collider2D col){

		if (col.tag == "Player" && !stop) {
			ani.Play ("obake_block");

			stop = true;
			Invoke ("a", 2.0f);

		}

	}

	void a(){

		stop = false;
	}


}
