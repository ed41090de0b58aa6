using UnityEngine;

public class CalneniaFlagOn : MonoBehaviour {

	public string flagName;
	public int flagInput;
	// Use this for initialization
	void Start () {
			// Writes flagInput under flagName every time this object starts.
			PlayerPrefs.SetInt(flagName, flagInput);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
