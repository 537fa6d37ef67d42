// A plain stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI). Unity is not on
// this machine and is not rebuilt: this holds only the members that src/ calls, plus the few that the
// start (example/) and the tests need to build a level and drive it as the engine does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>The components of this type on active objects of the scene, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(System.Type type)
		{
			var found = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			var result = System.Array.CreateInstance(type, found.Length);
			System.Array.Copy(found, result, found.Length);
			return (Object[])result;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute { }

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded scene. Application.LoadLevel empties it.</summary>
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Adds the component and, as the engine does, calls its Awake.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Calls the method of that name, public or not, on every component of this object.</summary>
		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToArray())
				Call(component, methodName);
		}

		static void Call(Component component, string methodName)
		{
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(component, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>The last clip played; a disabled source plays nothing.</summary>
		public AudioClip playedClip;

		public void PlayOneShot(AudioClip clip)
		{
			if (enabled)
				playedClip = clip;
		}
	}

	/// <summary>Keeps the prefs in memory; a missing key, or one of another type, answers the default.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>There is no clock: each frame lasts 1 / captureFramerate seconds, scaled by timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static int captureFramerate = 60;
		public static float deltaTime { get { return timeScale / captureFramerate; } }
	}

	/// <summary>Loading a level remembers its index and empties the scene; nothing is loaded.</summary>
	public static class Application
	{
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			GameObject.scene.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Slider : MonoBehaviour
	{
		public float minValue = 0;
		public float maxValue = 1;
		float current;

		/// <summary>Stays within minValue and maxValue.</summary>
		public float value
		{
			get { return current; }
			set { current = System.Math.Clamp(value, minValue, maxValue); }
		}
	}
}
