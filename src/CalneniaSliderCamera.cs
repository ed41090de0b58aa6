/*
 * Turns mainCamera about its vertical axis while this object is dragged. OnPress arms a reset, and
 * the first OnDrag after it records the start x and the camera angles. Each drag then adds (startX
 * - mouse x) / screenAjust degrees of yaw.
 */
using UnityEngine;

public class CalneniaSliderCamera : MonoBehaviour {

		public GameObject mainCamera;
		
		bool isPress;
		float startX;
		Vector3 offset;
		float screenAjust = 1;
		
		void OnPress(){
				isPress = true;
		}

		void OnDrag(){
						if(isPress == true){
								startX = Input.mousePosition.x;
								offset = mainCamera.transform.eulerAngles;
								isPress = false;
						}
						
						float distance = startX - Input.mousePosition.x;
						
						mainCamera.transform.eulerAngles = offset + new Vector3(0,distance / screenAjust, 0);
		}
		
		// Use this for initialization
		void Start () {
				// Screen.width / 320 is integer division: a 640-pixel-wide screen gives 2 * 2 = 4,
				// so a 40-pixel drag turns the camera 10 degrees.
				screenAjust = 2 * (Screen.width / 320);
		}
}
