using UnityEngine;
using System.Collections;

public class CalneniaAutoLoading : MonoBehaviour
{
		
		public string sceneName;
	
		// Use this for initialization
		void Start ()
		{
		
				StartCoroutine (LoadNextScene ());
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		IEnumerator LoadNextScene ()
		{
				// Waits a tenth of a second, then starts loading sceneName asynchronously.
				yield return new WaitForSeconds (0.1f);
		
				Application.LoadLevelAsync (sceneName);
		}
}
