using UnityEngine;

public class CalneniaAutoRot : MonoBehaviour
{
	
		public Vector3 rot;
	
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
				// rot is degrees per second on each axis, scaled by frame time.
				transform.Rotate (rot * Time.deltaTime);
		}
}
