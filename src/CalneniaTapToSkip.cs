using UnityEngine;

public class CalneniaTapToSkip : MonoBehaviour {
		
		public string nextScene;
		// Use this for initialization
		void Start () {}
		
		// Update is called once per frame
		void Update () {
			// Loads nextScene on the frame the primary button is released.
			if(Input.GetMouseButtonUp(0)){
					Application.LoadLevel(nextScene);
			}	
		}
}
