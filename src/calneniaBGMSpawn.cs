using UnityEngine;

public class calneniaBGMSpawn : MonoBehaviour {

		public GameObject bgmObj;
		
		// Use this for initialization
		void Start () {
		
				// Only one music copy survives scene loads; later spawners see it and skip.
				if(null == GameObject.Find("_BGM(Clone)")){
						GameObject temp = Instantiate(bgmObj) as GameObject;
						DontDestroyOnLoad(temp);
				}
		}
	
		// Update is called once per frame
		void Update () {}
}
