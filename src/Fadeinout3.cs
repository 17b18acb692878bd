using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fades a text in at 1 alpha per second, and f marks it shown half a second after alpha reaches
/// 0.8. Only after that does click start the fade-out, which destroys the whole canvas at 0.1
/// alpha.
/// </summary>
public class Fadeinout3 : MonoBehaviour {
		public Text fadepanel;
		public Color c;
		bool shown;
		bool clicked;
		public GameObject canvas;
		// Use this for initialization
		void Start () {
			c=fadepanel.color;
		}
		
		// Update is called once per frame
		void Update () {
			fadepanel.color = c;
			if (shown == false) {
				c.a += 1f * Time.deltaTime;
				if (c.a >= 0.8f){
					Invoke("f",0.5f);
				}
			} else {
            if (clicked == true){
				c.a -= 1f * Time.deltaTime;
                if (c.a <= 0.1f){
                    Destroy(canvas);
                }
            }
			}
			
		}
		void f(){
			shown = true;
		}

	/// <summary>
	/// Clicks that come before shown is set are ignored, so the text cannot be dismissed during its
	/// fade-in.
	/// </summary>
	public void click(){
		if (shown == true) {
			clicked = true;
		}
	}
}
