/*
 * Turns this object in 90-degree steps on each RollObj and tracks which of four orientations it is
 * in. GameBottomSwitch reads that orientation through GetFlag. DestroyBottom drops the object away
 * and deactivates it.
 */
using UnityEngine;

public class GameBottomManager : MonoBehaviour {
	public GameObject destroyEffcet;
	public GameObject hideObj;
	public GameObject showObj;
	private int flagNow=0;
	private bool rollOk=true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void RollObj(){
		if (rollOk) {
			// flagNow cycles 0, 1, 2, 3, 0; from 3 the increment gives 4, which resets to 0.
			flagNow++;
			if(flagNow>3){
				flagNow=0;
			}
			transform.localEulerAnglesTo(0.5f,new Vector3(0.0f,transform.localEulerAngles.y+90, 0.0f));
			// Rolls are blocked for 0.55 s, just longer than the 0.5 s tween, so two rotations
			// never overlap.
			rollOk=false;
			Invoke("SetRollOk",0.55f);
		}
	}
	void SetRollOk(){
		rollOk = true;
	}
	public void DestroyBottom(){
		Instantiate (Resources.Load ("se_bottomOpen"));
		destroyEffcet.SetActive (true);
		GameObject.Find("Main Camera").SendMessage("CatchShake");
		// rollOk is never set back after this, so RollObj does nothing once the bottom is
		// destroyed.
		rollOk = false;
		transform.localPositionTo(0.5f,new Vector3(0.0f,-16.0f,0.0f));
		hideObj.SetActive (false);
		showObj.SetActive (true);
		Invoke ("SetFalse", 0.5f);
	}
	void SetFalse(){
		gameObject.SetActive (false);
	}
	public int GetFlag(){
		return flagNow;
	}
}
