using UnityEngine;

public class CalneniaRandomAnimSpeed : MonoBehaviour {
		
		public string animName;
		public float minSpeed;
		public float maxSpeed;
		// Use this for initialization
		void Start () {
				// Float range includes both ends; animName must exist on this object's animation.
				gameObject.animation[animName].speed = Random.Range (minSpeed, maxSpeed);
		}
		
		// Update is called once per frame
		void Update () {	}
}
