/*
 * Pushes a pillar to movePos on click and reports 1 to stageManager once the move is done. Clicks
 * stay blocked until the manager calls Reset, which moves the pillar back to backPos and allows
 * clicks again after that move.
 */
using UnityEngine;
using System.Collections;

public class Stage08Button : MonoBehaviour {
	public int panelPos;
	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	public Stage08Manager stageManager;
	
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

			pillar.transform.localPositionTo(rotTime,movePos);
			rotOk = false;
			StartCoroutine(RotAfter());
 		}
	}
	
	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		stageManager.SetPanel(panelPos,1);
	}
	
	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime,backPos);
		rotOk = false;
		// Cancels a RotAfter that is still waiting, so a press made just before the reset cannot
		// report 1 after the flags were cleared.
		StopAllCoroutines();
		StartCoroutine(ResetAfter());
 	}
	
	IEnumerator ResetAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		rotOk = true;
	}
}
