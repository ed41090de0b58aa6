using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one numbered stage. Start removes any GoKit object, hides the tutorial after stage 0, finds
/// the hint UI, shows the hint if already unlocked, and spawns the BGM. A solved puzzle calls
/// SetDoorOpen. StageClear then records progress, moves the camera, and after timed waits plays the
/// wipe and loads the next stage or the ending. SetHint unlocks and shows this stage's hint.
/// </summary>
public class GameManager : MonoBehaviour {
	public int stageNumber;//ヒントのチェック時にハードコードしているので合わせるように
	public bool doorOpenOk;
	public EscapeDoorControl door;
	public EscapeCameraControl camera;
	public GameObject wipeAnim;
	private UILabel hintLabel;
	private GameObject hintVideoButton;
	private GameObject tutorialObj;
	/// <summary>
	/// Stages are numbered 0 to 19, one per entry in each 20-item hint list.
	/// </summary>
	private int maxLevel=20;
	private string rNameBGM="BGM";
	private string rNameDoorOpenSe="se_doorOpen";
	
	private CalneniaLocalizeRoot localizeRoot;
	
	private string[] hintList = new string[]{
		//first
		"壁に立ち塞がれた時は\n振り返り過去を見よ",
		"過去の壁を見よ",
		"小さき物からコツコツと",
		"動く物の周りの\n動かぬ物を見よ",
		"時の流れには逆らえない",
		"急がば回れ、回り続けよ",
		"見つめ合う愛の眼差し",
		"立つ鳥跡を濁さず",
		"時は金なり",
		"時は来た機を逃すな",
		"マルスとヴィーナスの持ち物",
		"性格は足下に表れる",
		"アルファでありオメガ",
		"隣人は最大の友",
		"永遠の片思い",
		"鍵は泳がない",
		"その言葉は腹に据えかねる",
		"最初の友人を大切に",
		"鍵は泳ぐ",
		"道なき未来に破壊衝動を"
	};
	private string[] hintListEn = new string[]{
		//first
		"Behold the past to look back on when it was plugged into the wall standing",
		"Behold the walls of the past",
		"From little to the big",
		"Behold the not moving around the moving",
		"Do not go against the flow of time",
		"More haste, less speed, and to continue",
		"Look of love stare",
		"It is foolish bird that defiles its own nest.",
		"Time is money",
		"Do not miss the time has come machine",
		"Belongings of Venus and Mars",
		"The character appears in the foot",
		"Omega is the Alpha",
		"Neighbor friend of height",
		"Eternal unrequited love",
		"Key do not swim",
		"Laid on the belly the words",
		"Cherish the first friend",
		"Key can swim",
		"Destructive impulse to the future without the road"
	};
	// Use this for initialization
	void Start () {
	

		GameObject kitObj = GameObject.Find ("GoKit");
		if (kitObj != null) {
						Destroy (kitObj);
				}

		tutorialObj = GameObject.Find ("tutorial_00");
		// Only stage 0 keeps the tutorial visible.
		if (stageNumber > 0) {
			tutorialObj.SetActive (false);
		}
		hintLabel = GameObject.Find ("HintLabel").GetComponent<UILabel> ();
		hintVideoButton = GameObject.Find ("btn_HintVideo");
		localizeRoot = GameObject.Find ("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot> ();
		// An unlocked hint is shown at once; otherwise the label and button keep their scene
		// state.
		if(PlayerPrefs.GetInt("hint"+stageNumber.ToString("00"),0)==1){
			SetHint();
		}
		Instantiate (Resources.Load (rNameBGM));
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void SetDoorOpen(){
		doorOpenOk = true;
		door.SetJewel ();
	}
	public void StageClear(){
		Instantiate (Resources.Load (rNameDoorOpenSe));
		camera.GoalCamera();
		// stageClear holds the highest stage that can be opened. Clearing stage 4 stores 5 unless
		// a larger value is already saved, so replaying an earlier stage never lowers it.
		// SelectPanelControl reads this value.
		if (PlayerPrefs.GetInt ("stageClear", 0) < stageNumber + 1) {
			PlayerPrefs.SetInt("stageClear",stageNumber+1);
		}
		// Both coroutines start together, so the wipe begins 2 s and the scene load 3.1 s after
		// the clear.
		StartCoroutine (WipeIn ());
		StartCoroutine (StagetClearAfter ());
	}
	private IEnumerator WipeIn(){
		yield return new WaitForSeconds (2.0f);
		wipeAnim.animation.Play ("wipe_in");
	}
	private IEnumerator StagetClearAfter(){
		yield return new WaitForSeconds (3.1f);
		// Stage 19 leads to the ending; any other stage loads the next one, so stage 7 loads
		// "stage08".
		if (stageNumber == maxLevel - 1) {
			Application.LoadLevel ("ending");	
		}else{
			Application.LoadLevel ("stage" + (stageNumber + 1).ToString ("00"));	
		}
	}
	public void SetHint(){
		PlayerPrefs.SetInt ("hint" + stageNumber.ToString ("00"),1);
		GameObject.Find ("UI_Game").SendMessage ("SetEndCheck");
		hintVideoButton.SetActive (false);
		if (localizeRoot.GetLocalize ()) {
			// stageNumber indexes the 20-entry lists, so it must lie in 0 to 19.
			hintLabel.text=hintListEn[stageNumber];
		}else{
			hintLabel.text=hintList[stageNumber];
		}
		
	}

}
