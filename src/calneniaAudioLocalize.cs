/*
 * On start, reads the default locale language through Java's Locale class and activates audioJPN
 * for "ja" or audioENG for anything else.
 */
using UnityEngine;

public class calneniaAudioLocalize : MonoBehaviour {
		
		public GameObject audioJPN;
		public GameObject audioENG;
		
		string language;
		
		// Use this for initialization
		void Start () {
				
			language = Application.systemLanguage.ToString();
		
			AndroidJavaClass cls = new AndroidJavaClass ("java/util/Locale");
			AndroidJavaObject localeObj = cls.CallStatic <AndroidJavaObject>("getDefault");
			// Overwrites the systemLanguage value read just above, so only the Java locale
			// decides; "ja" is mapped to the name the check below compares against.
			language = localeObj.Call <string> ("getLanguage"); 
			if (language == "ja")
			{
			 language = "Japanese";
			}
			
			
				if("Japanese" != language){
						audioENG.SetActive(true);
				}else{
						audioJPN.SetActive(true);
				}
		}
}
