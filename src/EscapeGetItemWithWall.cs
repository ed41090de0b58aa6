/*
 * Handles picking up an item by touch. When an object tagged "Player" enters this trigger, that
 * object is deactivated and the hint stage is raised to 1. The item is then granted.
 */
using UnityEngine;

public class EscapeGetItemWithWall : MonoBehaviour {
	public int itemButtonNum;
	private ItemManager manager;
	private bool isGet;
	private GameHintManager hint;
	private string rSeName="se_GetItem";
	// Use this for initialization
	void Start () {
		manager =  GameObject.Find ("ItemManager").GetComponent<ItemManager>();
		hint=GameObject.Find("GameHintManager").GetComponent<GameHintManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			other.gameObject.SetActive(false);
			hint.SetStageNumber(1);
			GetItem();
		}
	}
	public void GetItem(){
		// isGet makes repeated grants no-ops, so a second call plays no sound and does not re-mark
		// slot itemButtonNum.
		if (!isGet) {
			isGet = true;
			Instantiate (Resources.Load (rSeName));
			manager.GetItemInGame(itemButtonNum);
		}
	}
}
