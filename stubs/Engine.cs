// Stand-in for the Unity engine: only the members that the scripts call, and the inputs and
// outputs that the host (example/) needs. It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
	}

	public class MonoBehaviour : Component
	{
		// Runs the script's method of that name, private or not, where it has one.
		public void SendMessage (string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class Transform : Component { public Vector3 position; }
	public class Collider : Component { }
	public class BoxCollider : Collider { public Vector3 size = new Vector3(1, 1, 1); }
	public class GUITexture : Component { }

	public class Animator : Component
	{
		public string state;
		public void Play (string stateName) => state = stateName;
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type argument is ignored here, while Unity adds the required component when the
		/// script is added; scripts in this scene get only the components that Host adds by hand.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	public class GameObject
	{
		// The objects of the loaded level; the host clears it when it loads another.
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SetActive (bool value) => activeSelf = value;
		public static T[] FindObjectsOfType<T> () => scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
		public static T FindObjectOfType<T> () => FindObjectsOfType<T>().FirstOrDefault();
	}

	public static class Application
	{
		// LoadLevel asks for a level; the host loads it at the end of the frame and sets loadedLevel.
		public static int loadedLevel, levelToLoad = -1;
		public static void LoadLevel (int index) => levelToLoad = index;
	}

	public static class Time
	{
		public static float timeScale = 1, unscaledDeltaTime;
		public static float deltaTime => unscaledDeltaTime * timeScale;
	}

	public static class AudioListener { public static bool pause; }
	public static class Screen { public static int width = 1920, height = 1080; }
	public struct Touch { public Vector2 position; }

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in this dictionary only, while Unity writes PlayerPrefs to storage that
		/// outlasts the process, so here nothing survives a restart.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static void SetFloat (string key, float value) => prefs[key] = value;
		public static void DeleteAll () => prefs.Clear();
		public static int GetInt (string key, int defaultValue = 0) => prefs.TryGetValue(key, out var value) && value is int i ? i : defaultValue;
		public static float GetFloat (string key, float defaultValue = 0) => prefs.TryGetValue(key, out var value) && value is float f ? f : defaultValue;
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		static int level;
		/// <summary>
		/// A fixed list of six names, while Unity returns the quality levels set up in the project.
		/// </summary>
		public static string[] names => new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
		public static int masterTextureLimit, antiAliasing, shadowCascades;
		public static float shadowDistance;
		public static AnisotropicFiltering anisotropicFiltering;
		public static void SetQualityLevel (int index, bool applyExpensiveChanges) => level = Math.Clamp(index, 0, names.Length - 1);
		public static int GetQualityLevel () => level;
	}

	public class GUISkin { }
	public static class GUI { public static GUISkin skin; }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUILayout
	{
		// clicked: the label the player clicked this frame (set by the host); shown: the labels laid out.
		public static string clicked;
		public static List<string> shown = new List<string>();

		public static bool Button (string text)
		{
			shown.Add(text);
			return text == clicked;
		}

		public static void BeginArea (Rect screenRect) { }
		public static void EndArea () { }
		public static void BeginHorizontal () { }
		public static void EndHorizontal () { }
	}
}
