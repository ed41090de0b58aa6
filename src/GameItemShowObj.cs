using UnityEngine;

public class GameItemShowObj : MonoBehaviour {
	public GameObject showObj;
	public int setStageNumber;
	private GameHintManager hint;
	// Use this for initialization
	void Start () {
		hint = GameObject.Find ("GameHintManager").GetComponent<GameHintManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Show(){
		showObj.SetActive (true);
		// A stage value of 0 means no hint update.
		if (setStageNumber != 0) {
						hint.SetStageNumber (setStageNumber);
				}
	}
}
