using UnityEngine;
using UnityEngine.UI;

public class FadeOut : MonoBehaviour {
	public Image fadepanel;
	public Color c;
	// Use this for initialization
	void Start () {
		c = fadepanel.color;
	}
	
	// Update is called once per frame
	void Update () {
		fadepanel.color = c;

		// Alpha falls by one per second, and the object is removed at 0.1 or below.
		c.a -= Time.deltaTime;

		if (c.a <= 0.1f) {
			Destroy(this.gameObject);
		}
	
	}
}
