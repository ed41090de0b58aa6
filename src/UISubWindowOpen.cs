/*
 * Plays open or close animations on animObj and keeps the window state in PlayerPrefs under
 * flagName. WindowOpen toggles: a stored 0 (or no key) opens and saves 1, anything else closes and
 * saves 0. WindowClose always closes.
 */
using UnityEngine;

public class UISubWindowOpen : MonoBehaviour {
		
		public string flagName;
		public string openAnimName;
		public string closeAnimName;
		public GameObject animObj;
		
		// Use this for initialization
		void Start () {}		
		// Update is called once per frame
		void Update () {}		
		public void WindowOpen () {
				if(PlayerPrefs.GetInt(flagName, 0) == 0){
						animObj.animation.Play(openAnimName);
						PlayerPrefs.SetInt(flagName, 1);
				}else{
						animObj.animation.Play(closeAnimName);
						PlayerPrefs.SetInt(flagName, 0);	
				}
		}
		
		public void WindowClose()
	{
				animObj.animation.Play(closeAnimName);
						PlayerPrefs.SetInt(flagName, 0);	
	}
}
