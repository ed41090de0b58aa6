using UnityEngine;

/// <summary>
/// Three-pillar lock that opens the box when the faces read 0,3,2; 9 means not yet set.
/// </summary>
public class Stage14Manager : MonoBehaviour {
	public Stage14Box boxObj;

	private GameManager manager;
	private int[] nowFlag = new int[3]{9,9,9};
	
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetPanel(int pos,int flag)
	{
		// pos must be 0 to 2; each match calls BoxOpen again.
		nowFlag[pos] = flag;
		
		if(nowFlag[0] == 0 && nowFlag[1] == 3 &&
		   nowFlag[2] == 2){
			boxObj.BoxOpen();
		}
	}
}
