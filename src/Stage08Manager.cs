/*
 * Runs a countdown from time that starts with the first button report; later reports do not
 * restart it. While it runs, every sword is set to the fraction of time left. Once it passes zero,
 * all buttons, swords and flags reset. The door opens when all three flags are 1.
 */
using UnityEngine;

public class Stage08Manager : MonoBehaviour {
	public float time;
	public Stage08Button[] buttons;
	public Stage08Sword[] swords;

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
			else{
				// For example, with time 4 and 1 second left, each sword gets 0.25.
				foreach(Stage08Sword sword in swords)
					sword.SetTime(nowTime/time);
			}
		}
	}
	
	void ResetSword(){
		isPlayButton = false;
		nowTime = time;
		foreach(Stage08Button button in buttons)
			button.Reset();
		foreach(Stage08Sword sword in swords)
			sword.Reset();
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
