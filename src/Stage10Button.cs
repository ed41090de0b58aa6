using UnityEngine;

/// <summary>
/// Button that steps one dial up or down.
/// </summary>
public class Stage10Button : MonoBehaviour {
	public int panelPos;
	public bool isUp;
	public Stage10Manager stageManager;
	private string	rSeName		= "se_ItemUse";

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		// The sound plays on every tap; the manager decides whether anything opens.
		Instantiate(Resources.Load(rSeName));

		stageManager.SetPanel(panelPos,isUp);
	}
}
