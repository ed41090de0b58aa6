using UnityEngine;

/// <summary>
/// Builds the stage-select list. It instantiates listObj 20 times and passes each its index 0 to 19
/// through ResetListObj. Each panel is parented to the grid with zeroed position and unit scale,
/// and then the grid is enabled.
/// </summary>
public class SelectManager : MonoBehaviour {
	public GameObject listObj;
	public UIGrid gridObj;
	private int maxLevel=20;
	// Use this for initialization
	void Start () {
		SelectReset ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void SelectReset(){
		for (int i=0; i<maxLevel; i++) {
			GameObject panel = Instantiate(listObj)as GameObject;
			panel.SendMessage("ResetListObj",i);
			panel.transform.parent = gridObj.transform;
			panel.transform.localPosition=Vector3.zero;
			panel.transform.localScale=Vector3.one;
		}
		gridObj.enabled = true;
	}
}
