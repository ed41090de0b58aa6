// Stand-in for Unity's player services (UnityEngine): prefs kept in memory, level loading, the log, screen
// and GUI buttons, and plain stand-ins for the device (iPhoneSettings, Android's Java bridge, the browser,
// screenshots) and the sign-in service, which always refuses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
	}

	public enum SystemLanguage { English, Japanese, Unknown }

	public static class Application
	{
		/// <summary>The last level loaded; no scene files exist, so loading destroys the scene but for kept objects.</summary>
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The last URL opened; the browser is a device.</summary>
		public static string openedURL { get; private set; }
		public static int targetFrameRate { get; set; } = -1;

		/// <summary>From this machine's culture: ja is Japanese, en English.</summary>
		public static SystemLanguage systemLanguage => CultureInfo.CurrentCulture.TwoLetterISOLanguageName switch
		{
			"ja" => SystemLanguage.Japanese,
			"en" => SystemLanguage.English,
			_ => SystemLanguage.Unknown
		};

		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Path.GetTempPath(), "unity-persistent");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void LoadLevelAsync(string name) => LoadLevel(name);

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
			openedURL = url;
		}

		/// <summary>No renderer: writes a blank placeholder file of that name.</summary>
		public static void CaptureScreenshot(string filename, int superSize = 0) =>
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new byte[0]);
	}

	public static class Resources
	{
		/// <summary>No sound or art ships: a blank placeholder prefab named path.</summary>
		public static Object Load(string path) => Engine.Prefab(new GameObject(path));
	}

	public static class Screen
	{
		public static int width { get; set; } = 640;
		public static int height { get; set; } = 960;
	}

	public static class GUI
	{
		/// <summary>True in the frame the mouse button is released inside the rect (GUI rects count y from the top).</summary>
		public static bool Button(Rect rect, string text)
		{
			Vector3 m = Input.mousePosition;
			float y = Screen.height - m.y;
			return Input.GetMouseButtonUp(0) && m.x >= rect.x && m.x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.log.Add(message.ToString());
			Console.WriteLine(message);
		}
		public static void LogWarning(object message, Object context = null) => Log("Warning: " + message);
		internal static void LogError(object message) => Log("Error: " + message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>The device's model; the host sets it.</summary>
	public static class iPhoneSettings
	{
		public static string model { get; set; } = "";
	}

	/// <summary>Android's Java bridge: only java/util/Locale's default language is answered, from this machine's culture.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		internal AndroidJavaObject(string className) { this.className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			if (className == "java/util/Locale" && methodName == "getLanguage")
				return (T)(object)CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			throw new NotSupportedException("no Java on this machine: " + className + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "java/util/Locale" && methodName == "getDefault") return (T)(object)new AndroidJavaObject(className);
			throw new NotSupportedException("no Java on this machine: " + className + "." + methodName);
		}
	}

	/// <summary>The sign-in service: not rebuilt, it always answers false.</summary>
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback) => callback(false);
	}
}
