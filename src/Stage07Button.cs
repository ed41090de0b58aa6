/*
 * Slides a pillar to movePos on click. After the slide time plus a small margin, it shows mouseEff
 * and reports panelPos as 1 to stageManager. rotOk is never set back to true, so the button acts
 * only once.
 */
using UnityEngine;
using System.Collections;

public class Stage07Button : MonoBehaviour {
	public int panelPos;
	public GameObject pillar;
	public Vector3 movePos;
	public GameObject mouseEff;
	public Stage07Manager stageManager;
	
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
		mouseEff.SetActive(true);
		stageManager.SetPanel(panelPos,1);
	}
}
