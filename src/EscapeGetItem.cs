using UnityEngine;

/// <summary>
/// An item to pick up: a tap, or GetItem from a stage script, gives slot itemButtonNum once and hides
/// the item.
/// </summary>
public class EscapeGetItem : MonoBehaviour {
	public int itemButtonNum;
	private bool isGet;
	private string rSeName="se_GetItem";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		GetItem ();
	}
	public void GetItem(){
		// The manager is looked up here, since an item handed on by a stage script may never have
		// been active to run Start.
		if (!isGet) {
			isGet = true;
			Instantiate (Resources.Load (rSeName));
			GameObject.Find ("ItemManager").GetComponent<ItemManager>().GetItemInGame(itemButtonNum);
			gameObject.SetActive(false);
		}
	}
}
