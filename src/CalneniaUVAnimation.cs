/*
 * Scrolls the material's texture offset from posStart to posGoal over time seconds. When isLoop is
 * set it restarts from posStart; otherwise it stops at posGoal. OnEnable takes the material and
 * starts at once if playAutomatically is set, and Play restarts from the beginning.
 */
using UnityEngine;

public class CalneniaUVAnimation : MonoBehaviour {

		public bool isLoop;
		public Vector2 posStart;
		public Vector2 posGoal;
		Material myMat;
		float timeNow;
		float t;
		bool isAnimOk;
		public float time = 1.0f;
		public bool playAutomatically = true;
		
		void OnEnable(){
				myMat = gameObject.renderer.material;
				if(playAutomatically == true){
						isAnimOk = true;
				}
		}

		// Update is called once per frame
		void Update () {	
				if(isAnimOk == true){
						timeNow += Time.deltaTime;
			
						if(timeNow < time){
								// For example, time 2 and timeNow 0.5 give t = 0.25, a quarter of
								// the way to posGoal.
								t = timeNow / time;
				myMat.mainTextureOffset = Vector2.Lerp (posStart, posGoal, t);
						}else{
								if(isLoop == true){
										myMat.mainTextureOffset = posStart;
										timeNow = 0;
								}else{
										myMat.mainTextureOffset = posGoal;
										isAnimOk = false;
								}
						}
			}
		}
		
		public void Play(){
				myMat.mainTextureOffset = posStart;
				timeNow = 0;
				isAnimOk = true;
		}
		
}
