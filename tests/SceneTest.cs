using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, prefs, input and clock, and builds what it needs.</summary>
public abstract class SceneTest
{
	protected SceneTest() => Engine.Reset();

	protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>A tap on the object, as Unity delivers it.</summary>
	protected static void Tap(Component c) => c.gameObject.SendMessage("OnMouseDown");
}
