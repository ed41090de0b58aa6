// Stand-in for the Android share plugin: Android's share sheet is a device, so it logs and records what
// would be shared.
using UnityEngine;

public static class AndroidSocialGate
{
	/// <summary>The caption and message of the last share.</summary>
	public static string lastCaption, lastMessage;

	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern = "")
	{
		lastCaption = caption;
		lastMessage = message;
		Debug.Log("Share: " + caption + " / " + message);
	}
}
