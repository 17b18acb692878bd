using UnityEngine;
using UnityEngine.UI;

public class Fadein : MonoBehaviour {

	public Image fadepanel;
	public Color c;
	public GameObject title;
	// Use this for initialization
	void Start () {
		c=fadepanel.color;
	}
	
	// Update is called once per frame
	void Update () {
		fadepanel.color = c;
		    
		// Alpha rises 1.5 per second, so it goes from zero to full in about 0.67 seconds.
		c.a += 1.5f * Time.deltaTime;


	}


}
