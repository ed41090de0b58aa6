/*
 * Each press moves one of four counters on through 0–6 and slides its display along by a seventh.
 * SetDoorOpen is called on any press that leaves the counters at 3, 6, 5, 2. From the start, that
 * takes 3, 6, 5 and 2 presses of the matching buttons.
 */
using UnityEngine;

public class Stage17Manager : MonoBehaviour {
	public GameObject[] display;
	
	private GameManager manager;
	private float[] displayMove = new float[7]{0,0.14285f,0.28571f,0.42857f,0.57142f,0.71428f,0.85714f};
	private int[] nowLine = new int[4];

	// Use this for initialization
	void Start () {
		manager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	public void SetPanel(int pos)
	{
		nowLine[pos] ++;
		if(nowLine[pos] > 6)
			nowLine[pos] = 0;
		
		display[pos].renderer.material.mainTextureOffset = new Vector2(displayMove[nowLine[pos]],0);
		
		if(nowLine[0] == 3 &&
		   nowLine[1] == 6 &&
		   nowLine[2] == 5 &&
		   nowLine[3] == 2){
			manager.SetDoorOpen();
		}
	}
}
