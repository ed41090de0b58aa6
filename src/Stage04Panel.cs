/*
 * Handles a panel that holds one item. A click on an empty panel while item 1, 2 or 3 is selected
 * uses that item and lights the matching child object. A click on a lit panel gives the item back
 * and turns the panel off. Each change is reported to stageManager under panelPos.
 */
using UnityEngine;

public class Stage04Panel : MonoBehaviour {
	public int panelFlag;
	public int panelPos;

	public GameObject[] panels;
	public Stage04Manager stageManager;
	private ItemManager itemManager;
	private string	rSeName = "se_ItemUse";
	private string	rGetSeName = "se_GetItem";

	// Use this for initialization
	void Start () {
		itemManager = GameObject.Find("ItemManager").GetComponent<ItemManager>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		// アイテムがあれば使用して、パネルを点灯させる
		if(panelFlag == 0 && itemManager.GetButtonNow() > 0 && itemManager.GetButtonNow() < 4)
		{
			Instantiate(Resources.Load(rSeName));

			panelFlag = itemManager.GetButtonNow();
			stageManager.SetPanel(panelPos,panelFlag);
			itemManager.UseItem(itemManager.GetButtonNow());
			// Item numbers 1–3 map to indices 0–2 of panels.
			panels[panelFlag-1].SetActive(true);
		}
		// パネル点灯済なら、アイテムを取得してパネルを消灯する
		else if(panelFlag != 0)
		{
			Instantiate(Resources.Load(rGetSeName));
			
			itemManager.GetItemInGame(panelFlag);
			foreach(GameObject obj in panels)
				obj.SetActive(false);
			panelFlag = 0;
			stageManager.SetPanel(panelPos,panelFlag);
		}
	}

}
