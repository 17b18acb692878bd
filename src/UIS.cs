/*
 * When the Player object is gone, destroys the BGM object, spends one life and, 1.5 seconds later,
 * shows the game-over or miss panel. dead makes this run once. Title fades and loads Title after 2
 * seconds, and Retry reloads the current scene.
 */
using UnityEngine;

public class UIS : MonoBehaviour
{
	public GameObject Player;

	public GameObject MissPanel;

	public GameObject GameOverPanel;

	public GameObject Fade;

	private bool dead;

	private GameObject audi;

	void Start ()
	{
		audi = GameObject.Find ("BGM");
	}
	
	void Update ()
	{
		if (!Player && !dead) {
			Destroy (audi);
			Invoke ("R", 1.5f);
			PlayerLife.Life--;
			// Clearing Stop lets PlayerLife save and redraw the new count on its next Update.
			PlayerLife.Stop = false;
			dead = true;
		}
	}

	void R ()
	{
		if (PlayerLife.Life == 0) {
			GameOverPanel.SetActive (true);
		} else {
			MissPanel.SetActive (true);
		}
	}

	public void Title ()
	{
		Invoke ("T", 2f);

		AdMobManager.bannerOn = true;
		Fade.SetActive (true);
	}

	void T ()
	{
		Application.LoadLevel ("Title");
	}

	public void Retry ()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}
}
