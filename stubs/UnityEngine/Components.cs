// Stand-in for Unity's built-in components (UnityEngine). No renderer, physics engine, audio or art exist:
// Animation records what plays and what is queued, AudioSource whether it plays, Physics.Raycast hits the
// enabled BoxColliders of active objects, and Camera makes rays as a 60-degree perspective camera does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		/// <summary>The clips played, in order; Play() with no name plays the default clip, "(default)".</summary>
		public readonly List<string> played = new List<string>();
		/// <summary>The clips queued by PlayQueued, in order.</summary>
		public readonly List<string> queued = new List<string>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }

		public void Play() => Play("(default)");
		public void Play(string animation)
		{
			played.Add(animation);
			isPlaying = true;
		}
		public void Stop() => isPlaying = false;
		public void PlayQueued(string animation, QueueMode mode) => queued.Add(animation);
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public enum QueueMode { CompleteOthers }

	public class Renderer : Component
	{
		Material shared = new Material(), own;
		/// <summary>As in Unity, reading it gives this renderer its own copy of the material set on it, so renderers set to one material keep their own offsets.</summary>
		public Material material
		{
			get => own ??= new Material { name = shared.name + " (Instance)", mainTextureOffset = shared.mainTextureOffset };
			set { shared = value; own = null; }
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset { get; set; }
	}

	public class Texture2D : Object { }

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box around the object's position, scaled with it.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Camera : Behaviour
	{
		const float fieldOfView = 60;

		static IEnumerable<Camera> Active() =>
			Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Camera>()).Where(c => c.enabled);
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => Active().FirstOrDefault(c => c.tag == "MainCamera");
		public static Camera current => Active().FirstOrDefault();

		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
			var dir = new Vector3((2 * position.x / Screen.width - 1) * h * aspect, (2 * position.y / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider of an active object that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (GameObject o in Engine.scene.Where(o => o.activeInHierarchy))
				foreach (BoxCollider box in o.components.OfType<BoxCollider>().Where(b => b.enabled))
				{
					Vector3 s = Vector3.Scale(box.size, o.transform.localScale), c = o.transform.position + box.center;
					float near = 0, far = float.MaxValue;
					float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
					float[] min = { c.x - Math.Abs(s.x) / 2, c.y - Math.Abs(s.y) / 2, c.z - Math.Abs(s.z) / 2 };
					float[] max = { c.x + Math.Abs(s.x) / 2, c.y + Math.Abs(s.y) / 2, c.z + Math.Abs(s.z) / 2 };
					for (int i = 0; i < 3 && near <= far; i++)
					{
						if (Math.Abs(dir[i]) < 1e-9f)
						{
							if (origin[i] < min[i] || origin[i] > max[i]) near = float.MaxValue;
							continue;
						}
						float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					if (near <= far && near < best)
					{
						best = near;
						hit.transform = o.transform;
					}
				}
			return best < float.MaxValue;
		}
	}
}
