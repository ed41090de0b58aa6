using UnityEngine;

/// <summary>
/// A push button. On its first click it tweens to pushPosition and reports flagNum to
/// Stage02Manager. It then ignores clicks until Reset tweens it back to the position recorded in
/// Start.
/// </summary>
public class Stage02Button : MonoBehaviour {
	public Stage02Manager manager;
	public int flagNum;
	public Vector3 pushPosition;
	private Vector3 oldPos;
	private bool isPush;
	private float moveSpeed=0.5f;
	// Use this for initialization
	void Start () {
		oldPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (!isPush) {
			gameObject.transform.positionTo (moveSpeed, pushPosition);
			manager.PushButton(flagNum);
			isPush=true;
		}
	}
	public void Reset(){
		gameObject.transform.positionTo (moveSpeed, oldPos);
		isPush = false;
	}
}
