using UnityEngine;

/// <summary>
/// A click or a Change call activates each object in nextObj and deactivates this one.
/// </summary>
public class GameObjectChange : MonoBehaviour {
public GameObject[] nextObj;
	void OnMouseDown(){
		Change ();
		}
	public void Change(){
		foreach (GameObject obj in nextObj) {
			obj.SetActive (true);	
		}
		gameObject.SetActive (false);
	}
}
