/*
 * Each press moves one of four counters on through 0–6 and shows it on its display. SetDoorOpen is
 * called whenever the counters fall and then rise, for example 2, 1, 0, 1.
 */
using UnityEngine;

public class Stage16Manager : MonoBehaviour {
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

		if(nowLine[0] > nowLine[1] &&
		   nowLine[1] > nowLine[2] &&
		   nowLine[2] < nowLine[3]){
			manager.SetDoorOpen();
		}
	}
}
