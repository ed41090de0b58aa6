using UnityEngine;

/// <summary>
/// Shows the hint for the current puzzle stage. The stage number only ever increases. A stage's
/// unlock flag is stored in PlayerPrefs under "hint" plus a two-digit stage number. If the flag is
/// not set, the label is reset, the video button is shown and video checking starts. Otherwise the
/// hint text is shown in English or Japanese according to CalneniaLocalizeRoot.
/// </summary>
public class GameHintManager : MonoBehaviour {
	public GameObject hintVideoButton;
	public UILabel hintLabel;
	public CalneniaTapjoyCheckVideo checkVideo;
	public bool isDebugMode;
	private int stageNumber;
	
	private CalneniaLocalizeRoot localizeRoot;

	private string[] hintList = new string[]{
		//first
		"重力を使え",
		"スタート地点は見えている\nゴールを目指せ",
		"開いたものを見よ",
		"剣を使え\n蓋を閉じよ",
		"会話のために顔を合わせよ\n時は金なり",
		"鞘を見よ\n答えはあなたが決めたのだ",
		"過去から現在を総括せよ",
		"初心忘れるべからず"
	};
	private string[] hintListEn = new string[]{
		//first
		"Use the gravity.",
		"Start is visible.\nAim the goal.",
		"Look at the ones that open.",
		"Use the sword.\nClose the lid.",
		"Face to face for the conversation.\nTime is money.",
		"Behold the sheath.\nThe answer is you have decided.",
		"Summarize the current from the past.",
		"And shalt not forget the original intention."
	};
	// Use this for initialization
	void Start () {
	localizeRoot = GameObject.Find ("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot> ();
		CheckNextHint ();
	}
	
	// Update is called once per frame
	void Update () {
		// In debug mode, the space key unlocks and shows the current hint without the video.
		if (isDebugMode && Input.GetKeyDown ("space")) {
						SetHint ();
				}
	}
	public void SetStageNumber(int stage){
		Debug.Log("SetStageNumber:"+stage.ToString());
		// Lower values are ignored but still recheck; after stage 5, a call with 2 keeps 5.
		if (stageNumber < stage) {
						stageNumber = stage;		
				}
		CheckNextHint ();
	}
	void CheckNextHint(){
		// For stage 3 this reads key "hint03"; the default 0 means the hint is still locked.
		if (PlayerPrefs.GetInt ("hint" + stageNumber.ToString ("00"), 0) == 0) {
			hintLabel.gameObject.SendMessage("ResetLabel");
			hintVideoButton.SetActive(true);	
			checkVideo.SetStartCheck();
		}
		else{
			SetHint();
		}
		
	}
	public void SetHint(){
		// stageNumber must stay below 8, the length of both hint arrays.
		Debug.Log ("SetHint:" + stageNumber.ToString ("00") + ":" + hintList [stageNumber]);
		// Storing 1 makes later CheckNextHint calls for this stage show the text directly.
		PlayerPrefs.SetInt ("hint" + stageNumber.ToString ("00"),1);
		checkVideo.SetEndCheck ();
		hintVideoButton.SetActive (false);
		if (localizeRoot.GetLocalize ()) {
			hintLabel.text=hintListEn[stageNumber];
		}else{
			hintLabel.text=hintList[stageNumber];
		}
	}
}
