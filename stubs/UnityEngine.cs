// Stand-in for the Unity engine, which is not to be had here: the members this project calls and a small player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 { public float x, y; }
	public struct Color { public float a; }

	public class GameObject {
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = [];
		public GameObject () => transform = AddComponent (new Transform ());
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add (behaviour);
			return component;
		}
		public static GameObject Instantiate (GameObject prefab) {
			var copy = new GameObject ();
			foreach (var component in prefab.components.Skip (1))
				copy.AddComponent (component.Clone ());
			return copy;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		internal Component Clone () => (Component) MemberwiseClone ();
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3 { x = 1, y = 1 };
		Transform parent;
		List<Transform> children = [];
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public IEnumerator GetEnumerator () => children.GetEnumerator ();
		/// <summary>
		/// Ignores worldPositionStays and never changes position, whereas Unity recomputes the
		/// position to keep either the world or the local placement.
		/// </summary>
		public void SetParent (Transform newParent, bool worldPositionStays) {
			parent?.children.Remove (this);
			(parent = newParent)?.children.Add (this);
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (string methodName) => Engine.Step ((IEnumerator) Call (methodName));
		/// <summary>
		/// Acts at once and only detaches the object and drops its behaviours, while Unity destroys
		/// at the end of the frame, children included.
		/// </summary>
		public static void Destroy (GameObject obj) => DestroyImmediate (obj);
		public static void DestroyImmediate (GameObject obj) {
			obj.transform.SetParent (null, false);
			Engine.behaviours.RemoveAll (b => b.gameObject == obj);
		}
		internal object Call (string name) => GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public class SpriteRenderer : Component { public Color color = new Color { a = 1 }; }
	public class Camera { public static Camera main = new Camera (); }
	public class WaitForSeconds (float seconds) { public float seconds = seconds; }
	public static class Time { public static float time, deltaTime = 0.05f; }
	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }
	public static class Cursor { public static bool visible = true; }

	public static class Application {
		public static string loadedLevel;
		public static void LoadLevel (string name) => loadedLevel = name;
	}

	public static class Input {
		public static string released;
		/// <summary>
		/// True on every frame while released holds the name, unlike Unity, which reports a
		/// button-up only in the frame it happens.
		/// </summary>
		public static bool GetButtonUp (string buttonName) => buttonName == released;
		public static string[] GetJoystickNames () => [];
	}

	public static class RectTransformUtility {
		public static Vector3 WorldToScreenPoint (Camera camera, Vector3 point) => new Vector3 { x = 400 + 60 * point.x, y = 300 + 60 * point.y };
	}

	public static class Engine {
		public static List<MonoBehaviour> behaviours = [];
		static HashSet<MonoBehaviour> started = [];
		static List<(IEnumerator routine, float wake)> waiting = [];

		internal static void Step (IEnumerator routine) {
			if (routine.MoveNext ())
				waiting.Add ((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public static void Run (float seconds) {
			for (int frames = (int) Math.Round (seconds / Time.deltaTime); frames > 0; frames--) {
				Time.time += Time.deltaTime;
				foreach (var behaviour in behaviours.ToList ())
					if (behaviour.gameObject.activeSelf) {
						if (started.Add (behaviour))
							behaviour.Call ("Start");
						behaviour.Call ("Update");
					}
				foreach (var w in waiting.ToList ())
					if (w.wake < Time.time + Time.deltaTime / 2) {
						waiting.Remove (w);
						Step (w.routine);
					}
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
