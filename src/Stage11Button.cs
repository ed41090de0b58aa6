using UnityEngine;

/// <summary>
/// Button that reports its number to the sequence lock.
/// </summary>
public class Stage11Button : MonoBehaviour {
	public int panelPos;
	public Stage11Manager stageManager;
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
