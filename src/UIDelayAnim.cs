using UnityEngine;

public class UIDelayAnim : MonoBehaviour {
		
		public float delayTime;
		bool flagCount = true;
		
		// Use this for initialization
		void Start () {}
		
		// Update is called once per frame
		void Update () {
				if(flagCount == true){
					// Counts down by frame time and plays the default clip once below zero.
					if(delayTime < 0){
						   gameObject.animation.Play();
						   flagCount = false;
					}
					delayTime -= Time.deltaTime;
				}
		}
}
