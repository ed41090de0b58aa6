/*
 * A push switch that responds only while the bottom is in orientation 2. A press lights lightObj
 * for timeOnce seconds and asks GameTopSwitch to stop its running light sequence.
 */
using UnityEngine;

public class GameBottomSwitch : MonoBehaviour {
	public GameObject lightObj;
	public float timeOnce;
	private float timeNow;
	private bool isPlayNow;
	public GameTopSwitch topSwitch;
	public GameBottomManager manager;
	private string rSeName="se_ItemUse";
	
	private bool isPressOk = true;
	
	
	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown(){
		if (isPressOk && manager.GetFlag () == 2) {
			Instantiate (Resources.Load (rSeName));
			timeNow = timeOnce;
			isPlayNow=true;
			isPressOk=false;
			lightObj.SetActive(true);
			// If the top sequence was running, StopButton destroys the bottom and returns true.
			// This switch then stays locked with its light on, because isPlayNow and isPressOk
			// both end false and Update no longer clears the light.
			if(topSwitch.StopButton()){
				StopButton();
			}
			
		}
	}
	// Update is called once per frame
	void Update () {
		if (isPlayNow) {
			timeNow-=Time.deltaTime;
			if(timeNow<0.0f){
				lightObj.SetActive(false);
				timeNow = timeOnce;
				isPlayNow=false;
				isPressOk=true;
			}
		}
	}
	public void StopButton(){
		if(isPlayNow){
			isPlayNow=false;
			isPressOk=false;
		}
	}
}
