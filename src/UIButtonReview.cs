using UnityEngine;

public class UIButtonReview : MonoBehaviour {
		
		public string urlEnglish;
		public string urlJapan;
		public string urlAndroid;
		
		
		// Use this for initialization
		void Start () {}		
		// Update is called once per frame
		void Update () {}
		
		void OnClick (){
				Review();
		}
		
		public void Review () {
		
				// Opens urlAndroid for NGUI clicks and for direct Review calls.
				Application.OpenURL(urlAndroid);
		}
}
