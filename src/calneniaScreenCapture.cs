using UnityEngine;

public class calneniaScreenCapture : MonoBehaviour {

		public int captureSize;

		// Use this for initialization
		void Start () {
				DontDestroyOnLoad(gameObject);
		}
	
		// Update is called once per frame
		void Update () {
				if(Input.GetKeyUp(KeyCode.C)){
					// The file is named after the time since start; captureSize multiplies the
					// resolution.
					Application.CaptureScreenshot(Time.realtimeSinceStartup.ToString() + ".png", captureSize);
				}
		}
}
