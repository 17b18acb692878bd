/*
 * Fits the attached camera's viewport to a fixed aspect ratio by adding bars at the top and bottom
 * or at the sides. The ratio comes from m_x_aspect and m_y_aspect and is applied once, in Awake.
 */
using UnityEngine;

public class AspectUtility : MonoBehaviour {

	public float m_x_aspect = 4f;
	public float m_y_aspect = 3f;
	 
	//! @brief Awake
	void Awake(){
		Camera camera = this.gameObject.GetComponent<Camera>();
		camera.rect = calcAspect(m_x_aspect, m_y_aspect);
	}
	 
	//! @brief アスペクト計算
	public Rect calcAspect(float width, float height){
		float target_aspect = width / height;
		float window_aspect = (float)Screen.width / Screen.height;
		// For example, a 16:9 window against a 4:3 target gives 1.78 / 1.33 ≈ 1.33. The else
		// branch then uses width 0.75, centred at x 0.125.
		float scale_height = window_aspect / target_aspect;
		Rect rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f); 
		 
		if (1.0f > scale_height){
			rect.x = 0;
			rect.y = (1.0f - scale_height) / 2.0f;
			rect.width = 1.0f;
			rect.height = scale_height;
		}
		else{
			float scale_width = 1.0f / scale_height;
			 
			rect.x = (1.0f - scale_width) / 2.0f;
			rect.y = 0;
			rect.width = scale_width;
			rect.height = 1.0f; 
		}
		 
		return rect;
	}
}
