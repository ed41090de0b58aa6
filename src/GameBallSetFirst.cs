using UnityEngine;

/// <summary>
/// Remembers the ball's first local position and puts the ball back there on every later call.
/// </summary>
public class GameBallSetFirst : MonoBehaviour {
	public GameObject ballObj;
	private Vector3 startPos;
	private bool isFirst=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetBall(){
		Debug.Log ("GameBallSetFirst:SetBall");
		ballObj.SetActive (true);
		if (isFirst) {
			// The first call only records the position, so the ball keeps wherever it was placed
			// in the scene.
			startPos = ballObj.transform.localPosition;
			isFirst=false;
		}else{
				ballObj.transform.localPosition=startPos;
		}
	}
}
