using UnityEngine;

public class SetFPS : MonoBehaviour {

		public int fps;
		// Use this for initialization
		void Start () {
				// Sets the frame-rate target for the whole app, not just this scene.
				Application.targetFrameRate = fps;
		}
	
		// Update is called once per frame
		void Update () {}
}
