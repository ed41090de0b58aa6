using UnityEngine;

/// <summary>
/// The stage door: SetJewel shows its jewel, and a tap once GameManager.doorOpenOk is set opens it and
/// clears the stage, once.
/// </summary>
public class EscapeDoorControl : MonoBehaviour {
	public GameObject jewel;
	private GameManager manager;
	private bool isOpen;
	// Use this for initialization
	void Start () {
		manager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetJewel(){
		jewel.SetActive (true);
	}
	void OnMouseDown(){
		if (manager.doorOpenOk && !isOpen) {
			isOpen = true;
			animation.Play ();
			manager.StageClear ();
		}
	}
}
