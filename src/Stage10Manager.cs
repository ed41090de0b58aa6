/*
 * Drives three digit displays that the buttons step up or down, wrapping between 0 and 9. Each
 * digit is shown by sliding its texture a tenth per value. In normal mode, the code 5-0-7 swaps
 * closeObj for openObj, once. After ChangeNext(true) switches the displays to red, a code built
 * from topSwitch's light count shows lastSwitch and disables bottomDriver instead, also once. Each
 * success sets a hint stage, plays a sound and shakes the camera.
 */
using UnityEngine;

public class Stage10Manager : MonoBehaviour {
	public GameObject[] displays;
	public Material greenMat;
	public Material redMat;
	public GameObject closeObj;
	public GameObject openObj;
	
	public GameObject lastSwitch;	// 裏スイッチ用
	public GameTopSwitch topSwitch;
	public BoxCollider bottomDriver;

	private bool isNext;				// 裏スイッチフラグ
	private GameHintManager hint;
	/// <summary>
	/// All digits start at 8, so Start gives each display an offset of 0.8.
	/// </summary>
	private int[] nowFlag = new int[3]{8,8,8};
	private float[] displayMove = new float[10]{0,0.1f,0.2f,0.3f,0.4f,0.5f,0.6f,0.7f,0.8f,0.9f};
	private bool isClosed = true;
	private bool isNextClosed = true;
	
	// Use this for initialization
	void Start () {
		hint = GameObject.Find("GameHintManager").GetComponent<GameHintManager>();
		displays[0].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[0]],0);
		displays[1].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[1]],0);
		displays[2].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[2]],0);
	}

	public void SetPanel(int pos,bool isUp)
	{
		if(isUp){
			nowFlag[pos]++;
			if(nowFlag[pos] > 9)
				nowFlag[pos] = 0;
		}
		else{
			nowFlag[pos]--;
			if(nowFlag[pos] < 0)
				nowFlag[pos] = 9;
		}
		displays[pos].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[pos]],0);

		if(isNext){
			Debug.Log("topSwitch.GetLightNum() : " + topSwitch.GetLightNum ());
			Debug.Log("(topSwitch.GetLightNum()+12)/10 : " + ((topSwitch.GetLightNum ()+12)/10));
			Debug.Log("(topSwitch.GetLightNum()+12)-(((topSwitch.GetLightNum()+12)/10)*10) : " + ((topSwitch.GetLightNum ()+12)-(((topSwitch.GetLightNum ()+12)/10)*10)));

			// The target is 0, then the tens digit and the ones digit of the light count plus 12.
			// For example, 5 lights gives 17, so the code is 0-1-7. A digit can only reach 9, so a
			// sum of 100 or more can never match.
			if(nowFlag[0] == 0 && nowFlag[1] == (topSwitch.GetLightNum()+12)/10 && nowFlag[2] == (topSwitch.GetLightNum()+12)-(((topSwitch.GetLightNum()+12)/10)*10) && isNextClosed){
				hint.SetStageNumber(7);

				Instantiate(Resources.Load("se_ItemUse"));
				GameObject.Find("Main Camera").SendMessage("CatchShake");
				lastSwitch.SetActive(true);
				isNextClosed = false;
				bottomDriver.enabled = false;
			}
		}
		else{
			if(nowFlag[0] == 5 && nowFlag[1] == 0 && nowFlag[2] == 7 && isClosed){
				hint.SetStageNumber(3);

				Instantiate(Resources.Load("se_ItemUse"));
				GameObject.Find("Main Camera").SendMessage("CatchShake");
				closeObj.SetActive(false);
				openObj.SetActive(true);
				isClosed = false;
			}
		}
	}

	/// <summary>
	/// 裏モードに切り替える場合はtrue、戻す場合はfalseをsetする
	/// </summary>
	/// <param name="flagOn">If set to <c>true</c> flag on.</param>
	public void ChangeNext(bool flagOn)
	{
		if(flagOn){
			foreach(GameObject obj in displays)
				obj.renderer.material = redMat;
			isNext = true;
			// Assigning renderer.material replaces the material, so the digit offsets must be set
			// again on the new one.
			displays[0].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[0]],0);
			displays[1].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[1]],0);
			displays[2].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[2]],0);
		}
		else{
			foreach(GameObject obj in displays)
				obj.renderer.material = greenMat;
			isNext = false;
			displays[0].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[0]],0);
			displays[1].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[1]],0);
			displays[2].renderer.material.mainTextureOffset = new Vector2(displayMove[nowFlag[2]],0);
		}
	}
}
