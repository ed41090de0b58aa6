using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, prefs, input and clock, and builds what it needs.</summary>
public abstract class SceneTest
{
	protected SceneTest() => Engine.Reset();

	protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static ItemManager Items => GameObject.Find("ItemManager").GetComponent<ItemManager>();

	/// <summary>A closed stage 03 box, to open with BoxOpen.</summary>
	protected static Stage03Box ClosedBox()
	{
		Stage03Box box = Make<Stage03Box>("box");
		box.openBox = new GameObject("open");
		box.openBox.SetActive(false);
		box.closeBox = new GameObject("closed");
		return box;
	}

	/// <summary>A tap on the object, as Unity delivers it.</summary>
	protected static void Tap(Component c) => c.gameObject.SendMessage("OnMouseDown");
}
