/*
 * Works like EscapeItemUse, but calls UseItemNotConsumption, so the item stays in its slot and can
 * be applied again. isOneTime defaults to false here.
 */
using UnityEngine;

public class EscapeItemUseNotConsumption : MonoBehaviour {
	public int itemNum;
	public GameObject targetObj;
	public string targetMessage;
	public bool isOneTime=false;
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
		if (!isUsed&&itemNum==manager.GetButtonNow()) {
			Instantiate (Resources.Load (rSeName));
			targetObj.SendMessage(targetMessage);
			// Only the selection is cleared; itemInButton is left unchanged.
			manager.UseItemNotConsumption (itemNum);
			if(isOneTime){
				isUsed=true;
				gameObject.SetActive(false);
			}
		}
	}
}
