using UnityEngine;

public class UILocalizeLabel : MonoBehaviour {

		CalneniaLocalizeRoot root;
		UILabel myLabel;
		
		public string jpText = "魔物たちよ\u3000殺されすぎるとは何事だ\n\nまあいくらでも再生してやるがな\n\n\n\nただし無料とは言えぬ\u3000戒めの代わりに\n\n財産の半分を納めてもらおう";
		public string enText = "Oh, Monsters, It's everything is too death. Although I'll revive plenty well. However, not to be said to be “free”. We'll have our pay half of the property instead of the commandments.";
		
		// Use this for initialization
		void Start () {
				// Needs an object named CalneniaLocalizeRoot; its Awake has already chosen the
				// language by now.
				root = GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
				
				myLabel = gameObject.GetComponent<UILabel>();
			
				ResetLabel();
		}
	
		// Update is called once per frame

		void Update () {
		
		}
		
		/// <summary>
		/// Uses enText when the root reports English, else jpText.
		/// </summary>
		public void ResetLabel () {
				
			if(root.GetLocalize()){
					myLabel.text = enText;
			}else{
					myLabel.text = jpText;
			}
		}
}
