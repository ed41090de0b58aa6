using UnityEngine;

/// <summary>
/// DoorUnlock plays the switch sound, shakes the camera, and shows lastSphere and lastLine. Two
/// seconds later, DoorOpen plays another sound, shakes again, and swaps the closed door for the
/// open one.
/// </summary>
public class GameLastDoor : MonoBehaviour {
	public GameObject lastSphere;
	public GameObject lastLine;
	public GameObject dooreClose;
	public GameObject dooreOpen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void DoorUnlock(){
		Instantiate (Resources.Load ("se_lastSwitch"));
		GameObject.Find("Main Camera").SendMessage("CatchShake");
		lastSphere.SetActive (true);
		lastLine.SetActive (true);
		Invoke ("DoorOpen", 2.0f);
	}
	void DoorOpen(){
		Instantiate (Resources.Load ("se_ItemUse"));
		GameObject.Find("Main Camera").SendMessage("CatchShake");
		dooreClose.SetActive (false);
		dooreOpen.SetActive (true);
	}
}
