/*
 * Keeps the life count in a static field saved under LIFE (default 3) and shows it in LifeText as
 * one heart per life. Update saves and redraws only while the static Stop is false, then sets it.
 * UIS clears Stop after changing Life.
 */
using UnityEngine;

public class PlayerLife : MonoBehaviour
{
	public static int Life;

	public UnityEngine.UI.Text LifeText;

	public static bool Stop;

	void Start ()
	{
		Life = PreviewLabs.PlayerPrefs.GetInt ("LIFE", 3);

		switch (Life) {
		case 1:
			LifeText.text = "❤";
			break;
		case 2:
			LifeText.text = "❤❤";
			break;
		case 3:
			LifeText.text = "❤❤❤";
			break;
		case 4:
			LifeText.text = "❤❤❤❤";
			break;
		case 5:
			LifeText.text = "❤❤❤❤❤";
			break;
		}
	}

	void Update ()
	{
		// Life is clamped to 0–10, but only 0 to 5 have a text, and other values leave LifeText
		// unchanged.
		Life = Mathf.Clamp (Life, 0, 10);

		if (!Stop) {
			PreviewLabs.PlayerPrefs.SetInt ("LIFE", Life);

			switch (Life) {
			case 0:
				LifeText.text = string.Empty;
				break;
			case 1:
				LifeText.text = "❤";
				break;
			case 2:
				LifeText.text = "❤❤";
				break;
			case 3:
				LifeText.text = "❤❤❤";
				break;
			case 4:
				LifeText.text = "❤❤❤❤";
				break;
				case 5:
				LifeText.text = "❤❤❤❤❤";
				break;
			}

			Stop = true;
		}
	}
}
