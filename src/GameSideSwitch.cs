using UnityEngine;

/// <summary>
/// A one-shot click switch. It plays a sound, shakes the main camera, hides each hideObj, shows
/// each showObj, then deactivates itself so it cannot fire again.
/// </summary>
public class GameSideSwitch : MonoBehaviour {
	public GameObject[] hideObj;
	public GameObject[] showObj;
	private string rSeName="se_ItemUse";
	void OnMouseDown(){
		Instantiate (Resources.Load (rSeName));
		GameObject.Find ("Main Camera").SendMessage ("CatchShake");
		foreach (GameObject obj in hideObj) {
			obj.SetActive (false);
		}
		foreach (GameObject obj in showObj) {
			obj.SetActive (true);
		}
		gameObject.SetActive (false);
	}
}
