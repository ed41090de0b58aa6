/*
 * On start, takes the language from Java's default locale and activates kekkaVoice only for
 * Japanese. If the PlayerPrefs key calneniaNewRecord is 1, it clears the key, then after 1.25
 * seconds activates effect and the Japanese or English new-record object.
 */
using UnityEngine;
using System.Collections;

public class calneniaResultVoice : MonoBehaviour {

		public GameObject kekkaVoice;
		public GameObject newRecordJp;
		public GameObject newRecordEn;
		public GameObject effect;
		string language;
		
		// Use this for initialization
		void Start () {
				
				
			language = Application.systemLanguage.ToString();
		
			AndroidJavaClass cls = new AndroidJavaClass ("java/util/Locale");
			AndroidJavaObject localeObj = cls.CallStatic <AndroidJavaObject>("getDefault");
			// Replaces the systemLanguage value, so the Java locale alone decides, with "ja"
			// mapped to "Japanese".
			language = localeObj.Call <string> ("getLanguage"); 
			if (language == "ja")
			{
			 language = "Japanese";
			}
			
			
				if("Japanese" == language){
						kekkaVoice.SetActive(true);
				}
				if(PlayerPrefs.GetInt("calneniaNewRecord", 0) == 1){
						StartCoroutine("playNewVoice");
						// The key is cleared at once, while the coroutine is still waiting, so one
						// record triggers the voice only on this visit.
						PlayerPrefs.SetInt("calneniaNewRecord", 0);
				}
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		
		IEnumerator playNewVoice()
		{
				yield return new WaitForSeconds(1.25f);
				effect.SetActive(true);
				if("Japanese" != language){
						newRecordEn.SetActive(true);
				}else{
						newRecordJp.SetActive(true);
				}
		}
}
