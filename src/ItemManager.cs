using UnityEngine;

/// <summary>
/// Tracks inventory slots. itemInButton records which slots hold an item, and buttonSelectNow holds
/// the selected slot or 99 for none. ItemButton clicks call SelectButton. Item-use scripts compare
/// GetButtonNow with their item number and then call UseItem or UseItemNotConsumption.
/// </summary>
public class ItemManager : MonoBehaviour {
	public ItemButton[] buttons;
	public GameObject[] buttonSelectEff;
	public bool[] itemInButton;
	private int buttonSelectNow=99;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SelectButton(int buttonNum){
		// Empty slots cannot be selected. With slot 1 selected, clicking 2 turns 1 off and 2 on;
		// clicking 2 again turns it off and stores 99.
		if (itemInButton [buttonNum]) {
						if (buttonSelectNow != 99) {
								buttonSelectEff [buttonSelectNow].animation.Play ("Ibtn_selectOff");
						}
						if (buttonSelectNow == buttonNum) {
								buttonSelectEff [buttonNum].animation.Play ("Ibtn_selectOff");	
								buttonSelectNow = 99;
						} else {
								buttonSelectNow = buttonNum;
								buttonSelectEff [buttonNum].animation.Play ("Ibtn_select");
						}
				}
		}
	public void GetItemInGame(int buttonNum){
		buttons [buttonNum].ItemGetAnim ();
		itemInButton [buttonNum] = true;
	}
	public void UseItem(int buttonNum){
		buttons [buttonNum].ItemUse ();
		// The slot becomes unselectable until GetItemInGame fills it again.
		itemInButton [buttonNum] = false;
		buttonSelectEff [buttonNum].animation.Play("Ibtn_selectOff");
		buttonSelectNow = 99;
	}
	/// <summary>
	/// Leaves the item in its slot and deselects the slot, as UseItem does.
	/// </summary>
	public void UseItemNotConsumption(int buttonNum){
		buttonSelectEff [buttonNum].animation.Play("Ibtn_selectOff");
		buttonSelectNow = 99;
	}
	public int GetButtonNow(){
		return buttonSelectNow;
	}
}
