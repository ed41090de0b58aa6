/*
 * Holds inspector fields only: two message strings and a wait time.
 */
using UnityEngine;

public class CalneniaLocalPush : MonoBehaviour
{
		public string jpMessage;
		public string enMessage;
		public int waitTime;
		
}
