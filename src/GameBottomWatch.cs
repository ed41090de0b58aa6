using UnityEngine;

/// <summary>
/// Simulates a watch. Once SetCase installs the case, Update steps this object back 30 degrees
/// every second and counts flagNow through 0 to 11, while three gears spin at rollSpeed degrees per
/// second. SetDriver freezes the animation and compares the stopped position with GameTopSwitch's
/// light count. A match calls StartNext (hint 6, next enabled); otherwise StopNext leaves hint 5
/// and next disabled.
/// </summary>
public class GameBottomWatch : MonoBehaviour {

	public GameObject caseObj;
	public GameObject driverObj;
	public GameTopSwitch topSwitch;
	public GameObject[] haguruma;
	public float[] rollSpeed;
	private bool isSetCase;
	private bool isAnimOk;
	private float timeNow=1.0f;
	private int flagNow;
	public Stage10Manager nextManager;
	private GameHintManager hint;
	// Use this for initialization
	void Start () {
		
		hint = GameObject.Find ("GameHintManager").GetComponent<GameHintManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isSetCase && isAnimOk) {
			timeNow-=Time.deltaTime;
			if(timeNow<0.0f){
				flagNow++;
				// Twelve 30-degree steps make a full turn, so from 11 the increment gives 12,
				// which wraps to 0.
				if(flagNow==12){
					flagNow=0;
				}
				transform.localEulerAnglesTo (0.1f, new Vector3 (0.0f, transform.localEulerAngles.y - 30.0f, 0.0f));
				timeNow=1.0f;
			}
			// haguruma and rollSpeed must each hold at least three entries.
			haguruma[0].transform.localEulerAngles=new Vector3 (0.0f, haguruma[0].transform.localEulerAngles.y + rollSpeed[0]*Time.deltaTime, 0.0f);
			haguruma[1].transform.localEulerAngles=new Vector3 (0.0f, haguruma[1].transform.localEulerAngles.y + rollSpeed[1]*Time.deltaTime, 0.0f);
			haguruma[2].transform.localEulerAngles=new Vector3 (0.0f, haguruma[2].transform.localEulerAngles.y + rollSpeed[2]*Time.deltaTime, 0.0f);
		}
	}
	public void SetCase(){
		caseObj.SetActive (true);
		isSetCase=true;
		isAnimOk = true;
		timeNow = 1.0f;
		// Installing the case puts the stage back in the unsolved state until SetDriver finds a
		// match.
		StopNext ();
	}
	public void SetDriver(){
		driverObj.SetActive (true);
		isAnimOk = false;
		StopNext ();
		if (topSwitch.GetLightNum () == flagNow) {
			StartNext();
			
		}
		// A light count of 12 is also accepted at position 0, since flagNow wraps and never holds
		// 12.
		if (flagNow == 0 && topSwitch.GetLightNum () == 12) {
			StartNext();
		}
	}
	void StartNext(){
		hint.SetStageNumber(6);
		Debug.Log ("StartNext");
		nextManager.ChangeNext (true);
	}
	void StopNext(){
		hint.SetStageNumber(5);
		Debug.Log ("StopNext");
		nextManager.ChangeNext (false);
	}
}
