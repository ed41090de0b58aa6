using UnityEngine;

/// <summary>
/// Box that opens once the camera has rotated more than three times.
/// </summary>
public class Stage05Box : MonoBehaviour {
	public GameObject openBox;
	public GameObject closeBox;
	public CountRotations camera;
	private bool plusOk = true;
	private string	rSeName		= "se_ItemUse";

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// rotation value が 3を超えたら
		if(camera.nrOfRotations > 3 && plusOk){
			Instantiate(Resources.Load(rSeName));

			// Cleared before opening so the sound and opening happen only once.
			plusOk = false;
			OpenBox();
		}

	}
	
	void OpenBox()
	{	
		// 空き箱を表示する
		openBox.SetActive(true);
		closeBox.SetActive(false);
	}

}
