using UnityEngine;

/// <summary>
/// Four-pillar combination lock; 9 marks a pillar not yet turned, so no pillar matches until it has
/// been set.
/// </summary>
public class Stage06Manager : MonoBehaviour {
	private GameManager manager;
	private int[] nowFlag = new int[4]{9,9,9,9};
	
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// pos must be 0 to 3; the door opens whenever the pattern 2,0,2,0 is reached, on every
	/// matching call.
	/// </summary>
	public void SetPanel(int pos,int flag)
	{
		nowFlag[pos] = flag;

		if(nowFlag[0] == 2 && nowFlag[1] == 0 &&
		   nowFlag[2] == 2 && nowFlag[3] == 0){
				manager.SetDoorOpen();
		}
	}
}
