/*
 * On start, sets the pitch of the AudioSource on the object named _BGM(Clone), if one exists.
 */
using UnityEngine;

public class calneniaBGMPitchSet : MonoBehaviour {

		public float newPitch;
		
		// Use this for initialization
		void Start () {
				
				GameObject bgmObj = GameObject.Find("_BGM(Clone)");
				if(bgmObj != null){
			AudioSource audio = bgmObj.GetComponent<AudioSource>();
			audio.pitch = newPitch;
				}
		}
}
