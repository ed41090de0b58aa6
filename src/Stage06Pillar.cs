/*
 * Turns a pillar 90 degrees per click. Once the turn time has passed, it moves panelFlag on
 * through 0–3 and reports it to stageManager. rotOk blocks further clicks until that report is
 * made.
 */
using UnityEngine;
using System.Collections;

public class Stage06Pillar : MonoBehaviour {
	public int panelFlag;
	public int panelPos;
	
	public GameObject pillar;
	public Stage06Manager stageManager;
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
		// Four quarter turns wrap the flag, so 3 goes back to 0.
		if(panelFlag>3)
			panelFlag = 0;
		stageManager.SetPanel(panelPos,panelFlag);
		rotOk = true;
	}
}
