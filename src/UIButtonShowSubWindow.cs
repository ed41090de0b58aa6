/*
 * On click, activates every object in showObj and then deactivates every object in hideObj, so an
 * object listed in both ends up inactive.
 */
using UnityEngine;

public class UIButtonShowSubWindow : MonoBehaviour {
		
		public GameObject[] showObj;
		public GameObject[] hideObj;		
		
		void ShowAndHide () {
						
				foreach(GameObject obj in showObj){
						obj.SetActive(true);
				}
				
				foreach(GameObject obj in hideObj){
						obj.SetActive(false);
				}
		}
		
		void OnClick (){			
				ShowAndHide();
		}
	
}
