using UnityEngine;

/// <summary>
/// Sends a set message to sendObj on click; if isOneTime is set, only on the first click.
/// </summary>
public class GameSendMessage : MonoBehaviour {
	public GameObject sendObj;
	public string message;
	public bool isOneTime;
	private bool isOk = true;

	void OnMouseDown(){
		if (isOk) {
			sendObj.SendMessage(message);
			if(isOneTime){
				isOk = false;
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
