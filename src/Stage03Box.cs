using UnityEngine;

public class Stage03Box : MonoBehaviour {
	public GameObject openBox;//中に収納品
	public GameObject closeBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void BoxOpen(){
		openBox.SetActive (true);
		closeBox.SetActive (false);
	}
}
