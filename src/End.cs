/*
 * Reacts on the first frame the Player object is gone. It destroys the BGM object, takes one from
 * the static life count, and chains delays: R shows the fade after 1.5 s, and Title follows 3 s
 * later.
 */
using UnityEngine;

public class End : MonoBehaviour {

	public GameObject Player;
	public GameObject EndPanel;
	public GameObject Fade;
	bool dead;
	GameObject audi;

	// Use this for initialization
	void Start () {
		audi = GameObject.Find ("BGM");
	}
	
	// Update is called once per frame
	void Update () {
		if (Player == null && dead == false){
			Destroy (audi);
    		Invoke("R",1.5f);
			PlayerLife.Life--;
        	PlayerLife.Stop = false;
			// dead keeps this block from running again on each later frame while Player stays
			// null.
			dead = true;
		}
	}

	void R(){
        AdMobManager.bannerOn = true;
		Fade.SetActive (true);
		Invoke ("Title", 3f);
	}

    public void Title(){
        Invoke("T",5f);
		EndPanel.SetActive(true);
    }

    void T(){
		Application.LoadLevel ("Title");
    }
}
