// Stand-in for Tapjoy, the video ad service that unlocks hints: not rebuilt. It shows no ad, and a video
// that is asked for counts as watched.
using System;
using UnityEngine;

public static class Tapjoy
{
	/// <summary>Asks for a video; onWatched is called once it has been watched.</summary>
	public static void ShowVideo(Action onWatched)
	{
		Debug.Log("Tapjoy: no ad is shown here; the video counts as watched");
		onWatched();
	}
}
