using UnityEngine;

/// <summary>
/// Button that steps one display on.
/// </summary>
public class Stage16Button : MonoBehaviour {
	public int panelPos;
	public Stage16Manager stageManager;
	private string	rSeName		= "se_ItemUse";
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		Instantiate(Resources.Load(rSeName));

		stageManager.SetPanel(panelPos);
	}
}
