/*
 * When enabled, asks the object named CalneniaLocalizeRoot for the language. It deactivates objJPN
 * for English or objENG for Japanese, and never reactivates either one.
 */
using UnityEngine;

public class UISpriteLocalize : MonoBehaviour {

		public GameObject objJPN;
		public GameObject objENG;
		
		string language;
	
		CalneniaLocalizeRoot root;
		
		void OnEnable(){
			
				root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
			bool flag = root.GetLocalize();
			//英語なら日本語を黙らす
			if(flag == true){
				objJPN.SetActive(false);
			}else{
				objENG.SetActive(false);
			}
		}
		
		// Update is called once per frame
		void Update () {}
}
