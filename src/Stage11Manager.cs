/*
 * Counts presses of three buttons that follow a back-and-forth sweep 0-1-2-1-0. A press adds one
 * if it continues from the last two presses; any other press resets the count to 0. The count is
 * shown on a seven-frame strip. Once it reaches 6 it stops changing, and every later press calls
 * SetDoorOpen.
 */
using UnityEngine;

public class Stage11Manager : MonoBehaviour {
	public GameObject display;

	private GameManager manager;
	private int nowLine;
	private float[] displayMove = new float[7]{0,0.14285f,0.28571f,0.42857f,0.57142f,0.71428f,0.85714f};
	/// <summary>
	/// oldPos[0] is the last press and oldPos[1] the one before it. Starting from {0,0}, pressing 1
	/// then 2 scores only on the 2.
	/// </summary>
	private int[] oldPos = new int[2];
	
	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	public void SetPanel(int pos)
	{
		if(nowLine < 6)
		{
			switch(pos)
			{
			case 0:
				if(oldPos[0] == 1 && oldPos[1] == 2){
					nowLine++;
				}
				else{
					nowLine = 0;
				}
				break;

			case 1:
				if(oldPos[0] == 2 && oldPos[1] == 1){
					nowLine++;
				}
				else if(oldPos[0] == 0 && oldPos[1] == 1){
					nowLine++;
				}
				else{
					nowLine = 0;
				}
				break;

			case 2:
				if(oldPos[0] == 1 && oldPos[1] == 0){
					nowLine++;
				}
				else{
					nowLine = 0;
				}
				break;
			}
			oldPos[1] = oldPos[0];
			oldPos[0] = pos;
		}
		display.renderer.material.mainTextureOffset = new Vector2(displayMove[nowLine],0);

		if(nowLine > 5){
			manager.SetDoorOpen();
		}
	}
}
