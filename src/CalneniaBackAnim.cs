using UnityEngine;

public class CalneniaBackAnim : MonoBehaviour {

		public Animation animObj;
		public string animName;
		// Use this for initialization
		void Start () {}
		
		// Update is called once per frame
		void Update () {
				// Home, Escape (the Android back key) or Menu replays animName.
				if(Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu)){
						animObj.Play(animName);
				}
		}
}
