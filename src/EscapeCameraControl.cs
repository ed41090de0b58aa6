using UnityEngine;
using System.Collections;

/// <summary>
/// The main camera: moves to a spot for a closer look and back, plays the goal animation, and shakes.
/// </summary>
public class EscapeCameraControl : MonoBehaviour {
	private Vector3 backPosition;
	private Vector3 backRotation;
	private GameObject backObj;
	private bool isShake;
	private float moveTime=0.5f;
	private float shakeTime=0.3f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Remembers where the camera stands, facing rotY, and the spot obj, then moves to the spot.
	/// </summary>
	public void ChangeCamera(Vector3 toPosition, Vector3 toRotation, float rotY, GameObject obj){
		backPosition = transform.position;
		backRotation = new Vector3 (transform.eulerAngles.x, rotY, transform.eulerAngles.z);
		backObj = obj;
		transform.positionTo (moveTime, toPosition);
		transform.eulerAnglesTo (moveTime, toRotation, false);
	}
	/// <summary>
	/// Returns to where ChangeCamera found the camera and re-arms the spot.
	/// </summary>
	public void BackCamera(){
		if (backObj != null) {
			transform.positionTo (moveTime, backPosition);
			transform.eulerAnglesTo (moveTime, backRotation, false);
			backObj.SendMessage ("SetCameraBack");
			backObj = null;
		}
	}
	public void GoalCamera(){
		animation.Play ("cameraGoal");
	}
	public void CatchShake(){
		if (!isShake) {
			StartCoroutine (Shake ());
		}
	}
	private IEnumerator Shake(){
		isShake = true;
		Vector3 pos = transform.localPosition;
		for (float time=0.0f; time<shakeTime; time+=Time.deltaTime) {
			transform.localPosition = pos + new Vector3 (Random.Range (-0.1f, 0.1f), Random.Range (-0.1f, 0.1f), 0.0f);
			yield return null;
		}
		transform.localPosition = pos;
		isShake = false;
	}
}
