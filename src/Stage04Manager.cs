using UnityEngine;

/// <summary>
/// Panel puzzle: the door opens when the three positions hold 1,2,3.
/// </summary>
public class Stage04Manager : MonoBehaviour {
	private GameManager manager;
	/// <summary>
	/// Starts unsolved as 3,1,2.
	/// </summary>
	private int[] nowFlag = {3,1,2};//数字小さい正解順番間違っていると押しても戻る
	// Use this for initialization
	void Start () {
		manager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetPanel(int pos, int flag){
		nowFlag [pos] = flag;
		if (nowFlag [0] == 1 && nowFlag [1] == 2 && nowFlag [2] == 3) {
			manager.SetDoorOpen();
			
		}

	}
}
