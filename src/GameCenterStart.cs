using UnityEngine;


public class GameCenterStart : MonoBehaviour {

		// Use this for initialization
		void Start () {
				Social.localUser.Authenticate(ProcessAuthentication);
		}
		
		// Update is called once per frame
		void Update () {
		}

		/// <summary>
		/// Logs only on failure; success does nothing here.
		/// </summary>
		void ProcessAuthentication(bool success){
				if(success == true){
				}else{
						Debug.Log("Failed to authenticate");
				}
		}
}
