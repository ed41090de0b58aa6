using UnityEngine;

/// <summary>
/// Gives the item when something tagged Finish enters its trigger.
/// </summary>
public class Stage13tail : MonoBehaviour {
	public EscapeGetItem item;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {

		Debug.Log ("Stage13tail:OnTriggerEnter"+other.gameObject.tag);

		if(other.gameObject.tag == "Finish"){
			item.GetItem();
		}
	}
}
