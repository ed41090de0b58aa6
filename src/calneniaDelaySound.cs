using UnityEngine;

public class calneniaDelaySound : MonoBehaviour {

		public float delayTime;
		bool flag = true;
		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () 
		{
				if(flag == true){
						// Counts down by frame time and plays once after it drops below zero.
						if(delayTime < 0){
								this.gameObject.audio.Play();
								flag = false;
						}else{
								delayTime -= Time.deltaTime;
						}
				}
		}
}
