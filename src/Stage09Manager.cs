/*
 * Tracks three flags with a countdown that starts at the first SetPanel call. If the time runs
 * out, the flags are cleared and the next call starts the countdown again. SetDoorOpen is called
 * whenever a call leaves all three flags at 1.
 */
using UnityEngine;

public class Stage09Manager : MonoBehaviour {
	public float time;
	private float nowTime;
	private GameManager manager;
	private int[] nowFlag = new int[3];
	private bool isPlayButton;
	
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
		nowTime = time;
	}
	
	// Update is called once per frame
	void Update () {
		if(isPlayButton){
			nowTime -= Time.deltaTime;
			if(nowTime < 0){
				ResetSword();
			}
		}
	}
	
	void ResetSword(){
		isPlayButton = false;
		nowTime = time;
		nowFlag[0] = 0;
		nowFlag[1] = 0;
		nowFlag[2] = 0;		
	}
	
	public void SetPanel(int pos,int flag)
	{
		nowFlag[pos] = flag;		
		isPlayButton = true;

		if(nowFlag[0] == 1 && nowFlag[1] == 1 &&
		   nowFlag[2] == 1){
			manager.SetDoorOpen();
		}
	}
}
