using UnityEngine;

public class UIIpadScale : MonoBehaviour {

		public bool debugFlag = false;
		public float setScale = 1.0f;
		// Use this for initialization
		void Start () {
				// debugFlag applies the uniform scale on any device, for testing.
				if(iPhoneSettings.model.Contains("iPad") || debugFlag == true){
						gameObject.transform.localScale = new Vector3(setScale, setScale, setScale);
				}
		}
		
		// Update is called once per frame
		void Update () {}
}
