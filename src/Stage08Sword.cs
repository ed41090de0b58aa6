using UnityEngine;

/// <summary>
/// Sword whose angle follows the fraction of time left.
/// </summary>
public class Stage08Sword : MonoBehaviour {
	public Vector3 rot;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetTime(float time)
	{
		// time 1 gives the full rot angle and 0 gives none.
		transform.eulerAngles = rot * time;
	}

	public void Reset()
	{	
		// Turns back to zero over one second.
		transform.eulerAnglesTo(1,Vector3.zero,false);
	}
}
