// Stand-in for the Unity engine, the host that loads the scripts: only the members that the scripts,
// the start and the tests call. Engine.Run plays Unity's player loop at a fixed 0.02 s a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyed = new List<Object>();
		static int frame;

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) {
				Time.deltaTime = 0.02f;
				Time.time = ++frame * 0.02f;
				List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
				// Only Start is called here; Unity also calls Awake and OnEnable when an object is
				// created or enabled, and this loop never does.
				foreach (MonoBehaviour behaviour in live.Where(b => !b.started)) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				live.ForEach(b => Call(b, "FixedUpdate"));
				live.ForEach(b => Call(b, "Update"));
				live.ForEach(b => b.ResumeDue());
				foreach (Object target in destroyed) {
					GameObject gone = target as GameObject;
					if (gone != null) {
						objects.RemoveAll(o => o.Under(gone));
					} else {
						((Component)target).gameObject.components.Remove((Component)target);
					}
				}
				destroyed.Clear();
			}
		}

		public static void Clear() {
			objects.Clear();
			destroyed.Clear();
			frame = 0;
			Time.time = 0;
			Time.deltaTime = 0;
		}

		internal static void Call(object target, string method) {
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				info.Invoke(target, null);
			}
		}
	}

	public class Object {
		public string name;

		public static void Destroy(Object target) {
			Engine.destroyed.Add(target);
		}

		/// <summary>
		/// Searches inactive objects too, unlike Unity's FindObjectOfType, which by default returns
		/// only components on active objects.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object {
			return Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Under(GameObject root) {
			return this == root || (transform.parent != null && transform.parent.gameObject.Under(root));
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public bool CompareTag(string tag) {
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>() {
			return Engine.objects.Where(o => o.Under(this)).OrderBy(o => o != this).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string method) {
			components.ToList().ForEach(c => Engine.Call(c, method));
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag) {
			// Any tag string is accepted and an unmatched one gives null; Unity throws for a tag
			// that is not defined in the project.
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindWithTag(tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;
		public Transform parent;

		// No parent offsets here: the world position is the local one.
		public Vector3 position {
			get { return localPosition; }
			set { localPosition = value; }
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Any yield other than WaitForSeconds, even a nested coroutine, resumes at the
				// next ResumeDue, possibly in the same frame; Unity waits a frame for null and
				// waits for a yielded coroutine to finish.
				routines[routine] = Time.time + (wait == null ? 0 : wait.seconds);
			}
		}

		internal void ResumeDue() {
			foreach (IEnumerator routine in routines.Keys.Where(r => Time.time >= routines[r] - 0.0001f).ToList()) {
				routines.Remove(routine);
				StartCoroutine(routine);
			}
		}
	}

	public class BoxCollider : Component {
		public bool enabled = true;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		// The speaker: says which clip plays.
		public void Play() {
			Console.WriteLine("(sound) " + clip.name);
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() {
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
