using UnityEngine;
using System.Collections;

/// <summary>
/// Records the flags of four presses in order. After the fourth press, the order 0, 1, 2, 3 opens
/// the door through GameManager. Any other order clears the count and, after one second, resets
/// every button.
/// </summary>
public class Stage02Manager : MonoBehaviour {
	public Stage02Button[] buttonObj;
	private GameManager manager;
	private int pushNumNow=0;
	private int[] setFlag = new int[4];
	private string rSeName="se_ItemUse";
	// Use this for initialization
	void Start () {
		manager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}
	void Update () {
	
	}
	public void PushButton(int flag){
		Instantiate (Resources.Load (rSeName));
		// setFlag holds one entry per press, so pushNumNow must stay in 0 to 3 here.
		setFlag [pushNumNow] = flag;
		pushNumNow++;
		Debug.Log ("pushNumNow:" + pushNumNow.ToString ());
		if (pushNumNow == 4) {
			Hantei ();
		}
	}
	void Hantei(){
		if (setFlag [0] == 0 && setFlag [1] == 1 && setFlag [2] == 2 && setFlag [3] == 3) {
			manager.SetDoorOpen ();		
		} else {
			// Old entries are left in place and simply overwritten by the next attempt.
			pushNumNow=0;
			StartCoroutine(ResetButtons());
		}
	}
	private IEnumerator ResetButtons() {
		yield return new WaitForSeconds(1.0f);
		foreach (Stage02Button button in buttonObj) {
			button.Reset ();
		}
	}
}
