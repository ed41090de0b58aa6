/*
 * A moving jewel that can only be stopped while isStopOK has been set through SetOK. Stopping it
 * then shows getJewel and destroys this object. Reset stops the animation, puts the jewel back in
 * its start pose and resets the start button.
 */
using UnityEngine;

public class Stage09jewel : MonoBehaviour {
	public Vector3 startPos;
	public Vector3 startRot;
	public GameObject getJewel;
	
	public Stage09ButtonStart startButton;
	private bool isStopOK;

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SetOK()
	{
		isStopOK = true;
	}

	public void SetNG()
	{
		isStopOK = false;
	}
	
	public void TapSwitch()
	{
		if(isStopOK){
			getJewel.SetActive(true);
			Destroy(this.gameObject);
		}
	}

	public void MoveStart()
	{
		this.animation.Play();
	}

	public void Reset()
	{
		this.animation.Stop();
		transform.localPosition = startPos;
		transform.localEulerAngles = startRot;
		startButton.Reset();
		isStopOK = false;
	}

}
