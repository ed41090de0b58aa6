using UnityEngine;

/// <summary>
/// A click starts a sequence that lights the lightObj entries one by one every timeOnce seconds.
/// After a final wait it turns them all off and re-arms. GameBottomSwitch calls StopButton, which
/// freezes the count, destroys the bottom and saves the count; LoadData restores it later.
/// GameBottomWatch reads the count through GetLightNum.
/// </summary>
public class GameTopSwitch : MonoBehaviour {
	public GameObject[] lightObj;
	public float timeOnce;
	private float timeNow;
	private bool isPlayNow;
	private int lightNum;
	public GameBottomManager bottom;
	private GameHintManager hint;
	private string rSeName="se_ItemUse";
	
	private bool isPressOk = true;
	
	
	// Use this for initialization
	void Start () {
		hint = GameObject.Find ("GameHintManager").GetComponent<GameHintManager> ();
	}
	void OnMouseDown(){
		if (isPressOk) {
			Instantiate (Resources.Load (rSeName));
			timeNow = timeOnce;
			isPlayNow=true;
			isPressOk=false;
		}
	}
	// Update is called once per frame
	void Update () {
		if (isPlayNow) {
			timeNow-=Time.deltaTime;
			if(timeNow<0.0f){
				// With three lights and timeOnce 1, lights come on at 1, 2 and 3 s, and all go off
				// at 4 s.
				if(lightNum==lightObj.Length){
					foreach(GameObject obj in lightObj){
						obj.SetActive(false);
					}
					lightNum=0;
					isPlayNow=false;
					isPressOk=true;
				}else{
					lightObj[lightNum].SetActive(true);
					lightNum++;
					timeNow = timeOnce;
				}	
			}
		}
	}
	public bool StopButton(){
		bool ret = false;
		if(isPlayNow){
			hint.SetStageNumber(5);
			isPlayNow=false;
			// Nothing here re-arms the switch after a stop, so it stays locked with the reached
			// lights on.
			isPressOk=false;
			bottom.DestroyBottom();
			PlayerPrefs.SetInt("GameTopSwitch_lightNum",lightNum);
			ret=true;
		}
		return ret;
	}
	public int GetLightNum(){
		return lightNum;
	}
	public void LoadData(){
		lightNum=PlayerPrefs.GetInt("GameTopSwitch_lightNum",0);
		isPlayNow = false;
		isPressOk = false;
		// Only indexes below the saved count are switched on; the rest keep their current state.
		for (int i=0; i < lightObj.Length; i++) {
			if(i<lightNum){
				lightObj[i].SetActive(true);
			}
		}
	}
}
