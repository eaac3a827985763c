// Stand-in for the Unity engine: a plain replacement of the members the menu scripts call, so
// they build and run outside Unity. Host is not Unity's: the program playing the engine's part
// uses it to tap a point and to run frames the way the engine's loop does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		/// <summary>
		/// Marks the object destroyed and removes a component at once, whereas Unity defers
		/// destruction until after the current frame's updates.
		/// </summary>
		public static void Destroy(Object thing)
		{
			thing.destroyed = true;
			if (thing is Component component)
			{
				component.gameObject.components.Remove(component);
			}
		}

		public static implicit operator bool(Object thing)
		{
			return thing != null && !thing.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			AddComponent<Transform>();
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			Host.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Sets only this object's own flag, whereas Unity also hides the children and Find skips
		/// objects under inactive parents. Here, a child of an inactive object can still be found.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Host.Call(this, methodName)));
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 place;
		Transform up;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Children follow their parent: moving it moves them by the same offset.
		public Vector3 position
		{
			get { return place; }
			set
			{
				foreach (Transform child in children)
				{
					Vector3 at = child.position;
					child.position = new Vector3(at.x + value.x - place.x, at.y + value.y - place.y, at.z + value.z - place.z);
				}
				place = value;
			}
		}

		public Transform parent
		{
			get { return up; }
			// Adds the transform to the new parent without leaving its old one and throws on null,
			// whereas Unity reparents and accepts null to detach.
			set
			{
				up = value;
				value.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(1, 1, 1, 1);

		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector2 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Texture : Object
	{
	}

	public class AudioSource : Component
	{
		// No sound outside the engine.
		public void Play()
		{
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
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

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 1280 by 720, whereas Unity reports the device's real screen size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		/// <summary>
		/// A writable field that only Host.Frame advances, whereas Unity's is read-only and driven
		/// by the engine's clock.
		/// </summary>
		public static float time;
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static bool tapped;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button)
		{
			return tapped && button == 0;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return tapped && button == 0;
		}
	}

	// Kept as key=value lines in PlayerPrefs.txt in the working directory, like the device's store.
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
			{
				int split = line.IndexOf('=');
				if (split > 0)
				{
					prefs[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
			return prefs;
		}

		public static string GetString(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : "";
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : 0;
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Collects the message in Host.printed for the host to print, whereas Unity writes it to
		/// its console and log.
		/// </summary>
		public static void Log(object message)
		{
			Host.printed.Add("" + message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>
		/// Only logs the address, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		/// <summary>
		/// Only records the name and logs it; unlike Unity, it keeps every object and loads no
		/// scene.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	// Not Unity's: what the host calls in the engine's place.
	public static class Host
	{
		public const float step = 0.02f;
		public static readonly List<string> printed = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();

		// Empties the scene, as loading another scene does.
		public static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			printed.Clear();
			Time.time = 0;
		}

		// The tap is seen, pressed and released, in the next frame.
		public static void Tap(Vector2 point)
		{
			Input.mousePosition = point;
			Input.tapped = true;
		}

		// Start once before a behaviour's first Update, Update on each, then the due Invokes.
		public static void Frame()
		{
			List<MonoBehaviour> behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b))
			{
				Call(behaviour, "Update");
			}
			foreach (KeyValuePair<float, Action> due in invokes.Where(i => i.Key <= Time.time).ToList())
			{
				invokes.Remove(due);
				due.Value();
			}
			Input.tapped = false;
			Time.time += step * Time.timeScale;
		}

		internal static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
