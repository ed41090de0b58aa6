using UnityEngine;

/// <summary>
/// Hint videos: ShowVideo asks the ad service for one, and while checking, a watched video sends SetHint
/// to hintManager.
/// </summary>
public class CalneniaTapjoyCheckVideo : MonoBehaviour {
	public GameObject hintManager;
	private bool isCheck = true;

	public void SetStartCheck(){
		isCheck = true;
	}
	public void SetEndCheck(){
		isCheck = false;
	}
	public void ShowVideo(){
		Tapjoy.ShowVideo (VideoWatched);
	}
	void VideoWatched(){
		if (isCheck) {
			hintManager.SendMessage ("SetHint");
		}
	}
}
