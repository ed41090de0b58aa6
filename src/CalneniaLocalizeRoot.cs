using UnityEngine;

public class CalneniaLocalizeRoot : MonoBehaviour {

		public bool isEnglishMode;
		bool isEnglish;
		// Use this for initialization
		void Awake () {	
				// Any system language but Japanese means English; isEnglishMode then forces
				// English regardless.
				if("Japanese" != Application.systemLanguage.ToString()){
			isEnglish = true;
				}else{
			isEnglish = false;
				}
				
				if(isEnglishMode){
						isEnglish = true;
				}
		}
	
		void Start () {}	
		// Update is called once per frame
		void Update () {}
		//外部処理用
		public bool GetLocalize(){
				return this.isEnglish;
		}
}
