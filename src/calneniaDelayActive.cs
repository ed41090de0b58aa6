using UnityEngine;
using System.Collections;

public class calneniaDelayActive : MonoBehaviour {

		public float delayTime;
		public GameObject obj;
		public bool setFlag = true;
		
		// Use this for initialization
		void Start () {
			StartCoroutine(DelayActive());
		}
		
		IEnumerator DelayActive()
		{
				yield return new WaitForSeconds(delayTime);
				// After delayTime seconds, sets obj active or inactive according to setFlag.
				obj.SetActive(setFlag);
		}
		
		// Update is called once per frame
		void Update () {}
		
}
