using UnityEngine;

/// <summary>
/// Passes the jewel pickup on to the jewel item.
/// </summary>
public class Stage12Manager : MonoBehaviour {
	
	// 水中にある宝石
	public EscapeGetItem jewel;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void GetJewel()
	{
		jewel.GetItem();
	}
}
