/*
 * Pushes a pillar on click and asks the jewel to stop. Once the push is done, the pillar goes back
 * over twice the move time, and clicks are allowed again when it arrives. rotOk stays false from
 * the click until that return ends.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStop : MonoBehaviour {
	public Stage09jewel jewel;

	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	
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
			if(jewel != null)
				jewel.TapSwitch();
			StartCoroutine(RotAfter());
		}
	}
	
	IEnumerator RotAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		Reset();
 	}
	
	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime*2,backPos);
		rotOk = false;
		StartCoroutine(ResetAfter());
 	}

	IEnumerator ResetAfter() {
		yield return new WaitForSeconds(rotTime*2 + 0.01f);
		rotOk = true;
	}
}
