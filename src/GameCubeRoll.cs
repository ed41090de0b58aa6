using UnityEngine;

/// <summary>
/// Lets the player turn a cube by dragging. Horizontal drag turns objY about Y, and vertical drag
/// turns objZ about Z, both relative to their angles at press time. Input is accepted only after
/// StartGame runs 3 s after Start, which also shows wallObj. Ending stops input, eases both back to
/// a fixed pose, then plays the goal animations and loads the ending scene.
/// </summary>
public class GameCubeRoll : MonoBehaviour {
	public Transform objY;
	public Transform objZ;
	
	private bool isPress;
	//押した時の位置
	private float startX;
	private float startY;
	//押した時のrotation
	private Vector3 offsetY;
	private Vector3 offsetZ;
	private bool isGame;
	public Animation birdAnim;
	public GameObject birdEff;
	public Animation cameraAnim;
	public GameObject wallObj;
	/// <summary>
	/// Pixel drags are divided by this. Start sets it to width/160, so dragging across the full
	/// screen width always turns 160 degrees.
	/// </summary>
	private float screenAjust=1.0f; //解像度
	
	void Down(){
		isPress = true;
	}
	void Drag(){
		// The press frame only sets isPress; the first Drag afterwards records the pointer start
		// and the starting angles that later frames offset from.
		if (isPress) {
			startX=Input.mousePosition.x;
			startY=Input.mousePosition.y;
			offsetY=objY.localEulerAngles;
			offsetZ=objZ.localEulerAngles;
			isPress=false;
		}
		
		// With screenAjust 4 at width 640, a 40-pixel leftward drag adds 10 degrees.
		float x=startX-Input.mousePosition.x;
		objY.localEulerAngles = offsetY + new Vector3 (0.0f, x/screenAjust, 0.0f);
			float y=startY-Input.mousePosition.y;
			objZ.localEulerAngles = offsetZ + new Vector3 (0.0f, 0.0f,y/screenAjust);
	}
	// Use this for initialization
	void Start () {
		// 640 gives 4.
		screenAjust=2*(Screen.width/320.0f); //解像度が帰られても同じ速度に固定
		Invoke ("StartGame", 3.0f);
	}
	
	void Update(){
		if (isGame) {
			if (Input.GetMouseButtonDown (0)) {
				Down ();
			} else if (Input.GetMouseButton (0)) {
				Drag ();
			}
		}
	}
	public void Ending(){
		isGame = false;
		objY.localEulerAnglesTo (1.0f, new Vector3 (0.0f, 180.0f, 0.0f));
		objZ.localEulerAnglesTo (1.0f, new Vector3 (0.0f, 0.0f, 0.0f));
		// EndAnim waits the same 1 s as the return tweens; the ending scene loads 4.5 s after
		// that.
		Invoke ("EndAnim", 1.0f);
	}
	void StartGame(){
		isGame = true;
		wallObj.SetActive (true);
	}
	void EndAnim(){
		birdAnim.Play ();
		birdEff.SetActive (true);
		cameraAnim.Play ("cameraGoal");
		Invoke ("GoToEndingScene", 4.5f);
	}
	void GoToEndingScene(){
		Application.LoadLevel ("ending");
	}
}
