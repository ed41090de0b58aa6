using UnityEngine;

public class ResetSaveData : MonoBehaviour {

		public string saveName;
		public int startNum;
		
		// Use this for initialization
		void Start () {
				// Overwrites saveName with startNum whenever this object starts.
				PlayerPrefs.SetInt(saveName, startNum);
		}
}
