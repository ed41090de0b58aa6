/*
 * When the Player enters this trigger, it plays the item-use sound and raises the hint stage to 2.
 * It also shakes the main camera, swaps closeObj for openObj, and deactivates itself so it fires
 * once.
 */
using UnityEngine;

public class GameBallGoal : MonoBehaviour {
	public GameObject closeObj;
	public GameObject openObj;
	private GameHintManager hint;
	// Use this for initialization
	void Start () {
		hint=GameObject.Find("GameHintManager").GetComponent<GameHintManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			Instantiate (Resources.Load ("se_ItemUse"));
			hint.SetStageNumber(2);
			GameObject.Find("Main Camera").SendMessage("CatchShake");
			closeObj.SetActive(false);
			openObj.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
