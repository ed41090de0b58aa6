using UnityEngine;

/// <summary>
/// Sets up one stage-select panel from its index and loads that stage on click, but only if
/// progress allows it.
/// </summary>
public class SelectPanelControl : MonoBehaviour {
	public UISprite panelBg;
	public UILabel panelNumber;
	public GameObject effObj;
	private bool isOpenOk;
	private int charaFlag;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ResetListObj(int flag){
		charaFlag = flag;
		// Index 0 is labelled "01".
		panelNumber.text = (charaFlag + 1).ToString ("00");
		// Indexes 0 to 7 get the red sprite and 8 to 14 the green one; 15 and above keep the
		// scene's sprite.
		if (flag < 8) {
			panelBg.spriteName ="stageSelect_btn_R";
		}else if(flag < 15) {
			panelBg.spriteName ="stageSelect_btn_G";
		}
		// The panel opens when stageClear is at least the index. Stage 0 always opens, while stage
		// 5 needs the 5 that GameManager saves after stage 4 is cleared. Locked panels are greyed
		// and lose their effect.
		if (PlayerPrefs.GetInt ("stageClear",0) > charaFlag - 1) {
			isOpenOk = true;
		} else {
			panelBg.color = new Color(0.5f,0.5f,0.5f,0.5f);
			panelNumber.color = new Color(0.5f,0.5f,0.5f,0.5f);
			effObj.SetActive(false);
		}
		gameObject.name=charaFlag.ToString("00");		
	}
	void OnClick(){
		if (isOpenOk) {
			Application.LoadLevel ("stage"+charaFlag.ToString("00"));
		}
	}
}
