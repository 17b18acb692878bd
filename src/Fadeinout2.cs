using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the loaded scene's name followed by 階 and fades the text in at 1.2 alpha per second. Half
/// a second after alpha reaches 0.8 it fades the text out and destroys this object once alpha drops
/// to 0.1 or lower.
/// </summary>
public class Fadeinout2 : MonoBehaviour {

	public Text fadepanel;
	public Color c;
	bool fadingOut;
	// Use this for initialization
	void Start () {
        fadepanel.text = Application.loadedLevelName + "階";
		c=fadepanel.color;
	}
	
	// Update is called once per frame
	void Update () {
		fadepanel.color = c;
		if (fadingOut == false) {
			c.a += 1.2f * Time.deltaTime;
            if (c.a >= 0.8f){
                Invoke("f",0.5f);
            }
		} else {
			c.a -= 1.2f * Time.deltaTime;
            if (c.a <= 0.1f){
                Destroy(this.gameObject);
            }
		}

	}
    void f(){
        fadingOut = true;
    }
}
