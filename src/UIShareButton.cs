/*
 * On click, optionally captures a screenshot, then opens an Android share intent through
 * AndroidSocialGate. The intent carries the Japanese or English app name followed by urlAndroid,
 * with tex as the image.
 */
using UnityEngine;

public class UIShareButton : MonoBehaviour {

		public string appName;
		public string appNameEn;
		public string urlEnglish;
		public string urlJapan;
		public string urlAndroid;
		public Texture2D tex;
		public bool isCapture;
		
		private string pic;
		
	private string imagePath
	{
			get {
					return Application.persistentDataPath + "/screenshot.png";
			}
	}
		
		// Use this for initialization
		void Start () {
			

		}
		
		// Update is called once per frame
		void Update () {}
		
		void Share () {
			if(isCapture == true){
					Application.CaptureScreenshot("screenshot.png");
					pic = imagePath;
			}
				
				//シェア(SNSは問わない)
				if("Japanese" != Application.systemLanguage.ToString()){
						AndroidSocialGate.StartShareIntent (appNameEn, appNameEn + " " + urlAndroid, tex, string.Empty);
				}else{
						AndroidSocialGate.StartShareIntent (appName, appName + " " + urlAndroid, tex, string.Empty);
				}
				
		}
		void OnClick () {
				
				Share();
		}
}
