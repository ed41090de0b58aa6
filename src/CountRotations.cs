/*
 * Adds up how far the object turns about the Y axis by comparing its flattened forward direction
 * with last frame's; nrOfRotations reports whole turns.
 */
using UnityEngine;

public class CountRotations : MonoBehaviour {
		private float totalRotation;
		private Vector3 lastPoint;
	
		public int nrOfRotations{
				get{
						// Truncates toward zero, so 725 degrees gives 2 and -400 gives -1.
						return (int)totalRotation / 360;
				}
		}
	
		// Use this for initialization
		void Start () {
				lastPoint = transform.TransformDirection(Vector3.forward);
				lastPoint.y = 0;
		}
	
	
		// Update is called once per frame
		void Update () {
				Vector3 point = transform.TransformDirection(Vector3.forward);
				point.y = 0;
		
				float deltaRotation = Vector3.Angle(lastPoint, point);
		
				// Vector3.Angle has no sign, so the sign of the cross product's y sets the
				// direction of turn.
				if (Vector3.Cross(lastPoint, point).y < 0) {
						deltaRotation *= -1;
				}
		
				totalRotation += deltaRotation;
		
				lastPoint = point;
		}
}
