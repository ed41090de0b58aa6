using UnityEngine;

/// <summary>
/// Box that swaps its closed model for the open one.
/// </summary>
public class Stage14Box : MonoBehaviour {
	public GameObject openObj;
	public GameObject closeObj;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BoxOpen()
	{
		closeObj.SetActive(false);
		openObj.SetActive(true);
	}
}
