// Stand-in for the Unity engine, the host that the game's scripts run in. Unity is not rebuilt and no
// registry serves it: this holds only what the scripts call and what the example and tests need to play
// a scene as the engine does. What a player would see or hear outside the scene is printed instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (GameObject obj) {
			obj.SetActive (false);
			GameObject.scene.Remove (obj);
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		// Calls the method of that name, public or not, on each component that has it.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null) {
					object[] args = method.GetParameters ().Length == 0 ? null : new [] { value };
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.Find (obj => obj.activeSelf && obj.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component, IEnumerable {
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Quaternion rotation;

		public Transform GetChild (int index) {
			return children [index];
		}

		public void SetParent (Transform parent) {
			parent.children.Add (this);
		}

		public IEnumerator GetEnumerator () {
			return children.GetEnumerator ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Debug.Log (message);
		}

		// Runs the coroutine up to its first yield. Each caller loads another scene right after, which
		// ends the coroutine with its scene, so nothing resumes it.
		public void StartCoroutine (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			((IEnumerator)method.Invoke (this, null)).MoveNext ();
		}
	}

	public class Collider : Component {
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class Material : Object {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Debug.Log ("PlayOneShot " + clip.name);
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// Set by the host each frame.
		public static float unscaledDeltaTime;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;

		// Loading a scene unloads the objects of the one before; the host then builds the new one.
		public static void LoadLevel (int index) {
			loadedLevel = index;
			GameObject.scene.Clear ();
			Debug.Log ("LoadLevel " + index);
		}

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			GameObject.scene.Clear ();
			Debug.Log ("LoadLevel " + name);
		}

		public static void Quit () {
			Debug.Log ("Application.Quit");
		}

		public static void OpenURL (string url) {
			Debug.Log ("OpenURL " + url);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return prefs.GetValueOrDefault (key) is int value ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return prefs.GetValueOrDefault (key) is float value ? value : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			prefs [key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Mathf {
		public static float Floor (float f) {
			return (float)Math.Floor (f);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
