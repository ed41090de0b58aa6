/*
 * Pushes a pillar on click and starts the jewel's animation. After that it ignores clicks until
 * Reset moves the pillar back and allows clicks again once the move time has passed.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStart : MonoBehaviour {
	public Stage09jewel jewel;

	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	
	private bool isTapOk = true;
	private float rotTime = 0.25f;
	private string	rSeName		= "se_ItemUse";

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		if(isTapOk){
			Instantiate(Resources.Load(rSeName));

			pillar.transform.localPositionTo(rotTime,movePos);
			// Stage09jewel destroys its own object when it is collected. A destroyed Unity object
			// compares equal to null, so this call is skipped then.
			if(jewel != null)
				jewel.MoveStart();
			isTapOk = false;
		}
	}

	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime,backPos);
		StartCoroutine(ResetAfter());
 	}
	
	IEnumerator ResetAfter() {
		yield return new WaitForSeconds(rotTime + 0.01f);
		isTapOk = true;
	}
}
