/*
 * Saves the current scene name under SceneName unless it is Title, and flushes the prefs on quit
 * and on each pause or resume.
 */
using UnityEngine;

public class Save : MonoBehaviour
{
	void Start ()
	{
		if (Application.loadedLevelName != "Title") {
			PreviewLabs.PlayerPrefs.SetString ("SceneName", Application.loadedLevelName);
		}
	}
	
	void Update ()
	{
	
	}

	void OnApplicationQuit ()
	{
		PreviewLabs.PlayerPrefs.Flush ();
	}

	void OnApplicationPause (bool pauseStatus)
	{
		PreviewLabs.PlayerPrefs.Flush ();
	}
}
