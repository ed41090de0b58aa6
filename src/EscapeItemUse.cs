/*
 * Clicking this object applies the selected item if it matches itemNum. It plays a sound, sends
 * targetMessage to targetObj, and has ItemManager empty that slot. With isOneTime set, the object
 * disables itself after one use.
 */
using UnityEngine;

public class EscapeItemUse : MonoBehaviour {
	public int itemNum;
	public GameObject targetObj;
	public string targetMessage;
	public bool isOneTime=true;
	private ItemManager manager;
	private bool isUsed;
	private string rSeName="se_ItemUse";
	// Use this for initialization
	void Start () {
		manager =  GameObject.Find ("ItemManager").GetComponent<ItemManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		Debug.Log ("EscapeItemUse:OnMouseDown");
		// GetButtonNow returns 99 when nothing is selected, so a click passes only while slot
		// itemNum is the selected one.
		if (!isUsed&&itemNum==manager.GetButtonNow()) {
			Instantiate (Resources.Load (rSeName));
			targetObj.SendMessage(targetMessage);
			manager.UseItem (itemNum);
			if(isOneTime){
				isUsed=true;
				gameObject.SetActive(false);
			}
		}
	}
}
