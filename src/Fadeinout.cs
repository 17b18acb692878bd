using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fades a UI image in at 0.8 alpha per second until alpha reaches 0.8. After a half-second delay
/// it fades back out and destroys this object once alpha is 0.1 or lower.
/// </summary>
public class Fadeinout : MonoBehaviour {
	public Image fadepanel;
	public Color c;
	bool fadingOut;
	// Use this for initialization
	void Start () {
		c=fadepanel.color;
	}
	
	// Update is called once per frame
	void Update () {
		fadepanel.color = c;
		if (fadingOut == false) {
			c.a += 0.8f * Time.deltaTime;
            if (c.a >= 0.8f){
                // This call is repeated on every frame that alpha stays at or above 0.8 until f
                // has run.
                Invoke("f",0.5f);
            }
		} else {
			c.a -= 0.8f * Time.deltaTime;
            if (c.a <= 0.1f){
                Destroy(this.gameObject);
            }
		}

	}
    void f(){
        fadingOut = true;
    }
}
