/*
 * Turns a lid to 135 degrees about Y on one click and back to 0 on the next, and ignores clicks
 * while it turns. When a turn ends, a closed lid reports 1 and shows eyeEff, and an open lid
 * reports 0 and hides them.
 */
using UnityEngine;
using System.Collections;

public class Stage07Huta : MonoBehaviour {
	public int panelPos;
	public GameObject pillar;
	public GameObject[] eyeEff;
	public Stage07Manager stageManager;

	private bool isOpen;
	private float rotTime = 0.5f;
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

			if(isOpen){
				pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,0,0),false);
				rotOk = false;
				StartCoroutine(RotAfter());
			}
			else{
				pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,135,0),true);
				rotOk = false;
				StartCoroutine(RotAfter());
			}
		}
	}
	
	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		// isOpen still holds the state from before the turn, so true here means the lid has just
		// closed.
		if(isOpen){
			stageManager.SetPanel(panelPos,1);
			rotOk = true;
			isOpen = false;
			foreach(GameObject obj in eyeEff)
				obj.SetActive(true);
		}
		else{
			stageManager.SetPanel(panelPos,0);
			rotOk = true;
			isOpen = true;
			foreach(GameObject obj in eyeEff)
				obj.SetActive(false);
		}
	}
}
