/*
 * When debugMode is on, draws two stacked buttons at the bottom left, each a third of the screen
 * wide and 100 pixels tall. They set every PlayerPrefs key in saveData to 1 (FULL OPEN) or to 0
 * (FULL CLOSE).
 */
using UnityEngine;

public class CalneniaFlagDebug : MonoBehaviour {

		public bool debugMode;
		public string[] saveData;
		// Use this for initialization
		void Start () {	}
		
		// Update is called once per frame
		void Update () {}
		
		void OnGUI(){
				if(debugMode){
						float screenX = Screen.width;
						float screenY = Screen.height;
			
						if(GUI.Button(new Rect(0, screenY - 100, screenX / 3, 100), "FULL OPEN")){
								foreach(string str in saveData){
										PlayerPrefs.SetInt(str, 1);
								}
						}		
			
						if(GUI.Button(new Rect(0, screenY - 200, screenX / 3, 100), "FULL CLOSE")){
								foreach(string str in saveData){
										PlayerPrefs.SetInt(str, 0);
								}
						}	
				}
		}
}
