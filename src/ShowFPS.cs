using UnityEngine;

// フレームレートをTextに表示する
public class ShowFPS : MonoBehaviour
{
		//表示する時間間隔（秒）
		private const float INTERVAL = 0.5f;
		//時間計測用
		private float oldTime;
		private int frame;
		private float frameRate;
	
		// Use this for initialization
		void Start ()
		{
				//一番最初の時間を取る
				oldTime = Time.realtimeSinceStartup;
		}
	
		// Update is called once per frame
		void Update ()
		{
				//フレーム数をインクリメント
				frame++;
		
				// Real time ignores timeScale; for example, 30 frames in 0.5 seconds shows 60.
				float time = Time.realtimeSinceStartup - oldTime;
				//INTERVAL以上の時間が経過
				if (time >= INTERVAL) {
						//フレームレートを計算
						frameRate = frame / time;
						//テキストを表示
						guiText.text = frameRate.ToString ();
						//時間を取る
						oldTime = Time.realtimeSinceStartup;
						//フレーム数をリセット
						frame = 0;
				}
		}
}
