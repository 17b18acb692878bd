/*
 * Title-menu handlers. Start shows the continue button only when a SceneName key exists, NewGame
 * wipes the saved progress and swaps panel2 for the title, and Continue loads the saved scene by
 * name.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {
    public GameObject ContinueButton;
    public GameObject title;
    public GameObject panel2;
    // Use this for initialization
    void Start () {
        Debug.Log(PreviewLabs.PlayerPrefs.GetString("SceneName"));
        if (PreviewLabs.PlayerPrefs.HasKey("SceneName"))
            {
                ContinueButton.SetActive(true);
            }

    }
    void Update(){
    }

    public void NewGame(){
        // These are the same three keys GameOver deletes, so a new game starts with no continue
        // point, saved life count or life-up record.
        PreviewLabs.PlayerPrefs.DeleteKey("SceneName");
        PreviewLabs.PlayerPrefs.DeleteKey("LIFE");
        PreviewLabs.PlayerPrefs.DeleteKey("Lifeup");
        PreviewLabs.PlayerPrefs.Flush();
        panel2.SetActive(false);
		title.SetActive(true);
        Debug.Log(PreviewLabs.PlayerPrefs.GetString("SceneName"));

    }

    public void Continue(){
        Application.LoadLevel(PreviewLabs.PlayerPrefs.GetString("SceneName"));
    }
}
