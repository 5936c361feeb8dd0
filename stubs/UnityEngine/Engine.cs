// Stand-in for the Unity engine: only what the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString() => name;

		public static Object FindObjectOfType(Type type) => GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents(type)).FirstOrDefault();
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		// Every object of the scene, newest first.
		public static List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Insert(0, this);
		}

		public bool activeSelf => active;
		/// <summary>
		/// This ignores parents, unlike Unity, where an inactive parent also makes it false.
		/// </summary>
		public bool activeInHierarchy => active;

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake runs here, unlike Unity, which calls it at once on an active object;
			// Program.Load sends Awake afterwards.
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null)
					continue;
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>
		/// Any tag string works here and a missing one gives null, while Unity throws for a tag not
		/// defined in its settings.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		// Every screen point looks along the camera's forward.
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
	}

	public class Collider : Component { public Bounds bounds; }

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			Ray ray = new Ray(origin, direction);
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (GameObject g in GameObject.scene)
			{
				Collider collider = g.GetComponent<Collider>();
				if (collider != null && g.activeInHierarchy && (layerMask & 1 << g.layer) != 0 && collider.bounds.IntersectRay(ray, out float distance) && distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.transform = g.transform;
					hit = true;
				}
			}
			return hit;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public Vector3 normalized => this * (1 / (float)Math.Sqrt(x * x + y * y + z * z));

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		// Distance along the ray to where it enters the box.
		public bool IntersectRay(Ray ray, out float distance)
		{
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float low = (center[i] - size[i] / 2 - ray.origin[i]) / ray.direction[i];
				float high = (center[i] + size[i] / 2 - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(low, high));
				far = Math.Min(far, Math.Max(low, high));
			}
			distance = near;
			return near <= far;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed, where Unity reports the real screen.
		/// </summary>
		public static int width = 1280, height = 800, sleepTimeout;
		public static bool lockCursor;
		public static ScreenOrientation orientation;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	/// <summary>
	/// This is a settable fixed value, unlike Unity's read-only value measured each frame.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class Application
	{
		/// <summary>
		/// This only logs the address, unlike Unity, which opens it; Quit likewise only logs.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static void Quit() => Debug.Log("Quit");
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log(name + " plays its sound");
		}
	}

	public class CanvasGroup : Component { public float alpha = 1; }

	// Saved as key=value lines in a file in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();

		static void Set(string key, string value)
		{
			values[key] = value;
			// The file is rewritten on every Set, where Unity writes on Save or on quit.
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => HasKey(key) ? int.Parse(values[key]) : defaultValue;
		public static string GetString(string key) => HasKey(key) ? values[key] : "";
		public static void SetInt(string key, int value) => Set(key, value.ToString());
		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll()
		{
			values.Clear();
			File.Delete(file);
		}
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, unlike Unity, which adds the required component along with the
		/// script.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class Texture2D { }

	public class Sprite : Object { }

	public class GUIStyle { }

	public struct Rect { }
}

namespace UnityEngine.UI
{
	public class Slider : Component { public float value; }

	public class Image : Component { public Sprite sprite; }

	public class Text : Component { public string text; }
}

namespace UnityEngine.Advertisements
{
	// Stand-in for the ad service: an ad only shows as a logged line.
	public static class Advertisement
	{
		public static bool isShowing;

		public static void Show()
		{
			isShowing = true;
			Debug.Log("Advertisement shown");
		}
	}
}
