/*
 * Keeps one flag for each position 0–5, all starting at 0. Any SetPanel call that leaves all six
 * flags at 1 calls SetDoorOpen.
 */
using UnityEngine;

public class Stage07Manager : MonoBehaviour {
	private GameManager manager;
	private int[] nowFlag = new int[6];
	
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void SetPanel(int pos,int flag)
	{
		nowFlag[pos] = flag;		
		
		if(nowFlag[0] == 1 && nowFlag[1] == 1 &&
		   nowFlag[2] == 1 && nowFlag[3] == 1 &&
		   nowFlag[4] == 1 && nowFlag[5] == 1){
			manager.SetDoorOpen();
		}
	}
}
