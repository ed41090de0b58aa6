using UnityEngine;

public class UIPlayAnim : MonoBehaviour {
		
		public GameObject obj;
		public string animationName;
		// Use this for initialization
		void Start () {}
		
		// Update is called once per frame
		void Update () {}
		
		/// <summary>
		/// Lets other scripts trigger the same play that a click does.
		/// </summary>
		public void PlayAnim () {
				obj.animation.Play (animationName);
		}
		
		void OnClick () {			
				obj.animation.Play (animationName);
		}
}
