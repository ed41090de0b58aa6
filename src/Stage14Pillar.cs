/*
 * Turns a pillar 90 degrees per click. After the turn time plus a small margin, it moves panelFlag
 * on, wrapping from 3 back to 0, and reports it to stageManager. Clicks are ignored while rotOk is
 * false.
 */
using UnityEngine;
using System.Collections;

public class Stage14Pillar : MonoBehaviour {
	public int panelFlag;
	public int panelPos;
	
	public GameObject pillar;
	public Stage14Manager stageManager;
	private float rotTime = 0.25f;
	private bool rotOk = true;
	private string	rSeName		= "se_ItemUse";

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(rotOk){
			Instantiate(Resources.Load(rSeName));
			
			pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,pillar.transform.eulerAngles.y + 90,0),false);
			rotOk = false;
			StartCoroutine(RotAfter());
		}
	}

	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		panelFlag++;
		if(panelFlag>3)
			panelFlag = 0;
		stageManager.SetPanel(panelPos,panelFlag);
		rotOk = true;
	}
}
