using UnityEngine;

/// <summary>
/// Inventory slot; clicking it asks the manager to toggle selection.
/// </summary>
public class ItemButton : MonoBehaviour {
	public GameObject itemSprite;
	public ItemManager manager;
	public int buttonNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ItemGetAnim(){
		itemSprite.animation.Play ();
	}
	public void ItemUse(){
		// Shrinks the sprite to zero over 0.25 s to show it was used up.
		itemSprite.transform.scaleTo (0.25f, new Vector3 (0.0f, 0.0f, 0.0f));
	}
	void OnClick(){
		manager.SelectButton (buttonNum);
	}
}
