// Engine stand-in: a plain replacement for the parts of the Unity engine that the game's scripts
// call. Objects, their hierarchy and their components; Host.cs runs them frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal virtual bool alive => true;

		internal static GameObject Of (Object obj) => obj as GameObject ?? (obj as Component)?.gameObject;

		// The object goes at the end of the frame; null is ignored.
		public static void Destroy (Object obj) {
			if (Of (obj) is GameObject go) Host.destroying.Add (go);
		}

		public static void DontDestroyOnLoad (Object obj) {
			if (Of (obj) is GameObject go) go.kept = true;
		}

		// A destroyed object equals null, as the engine's does.
		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || !a.alive, bNull = b is null || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object other) => base.Equals (other);
		public override int GetHashCode () => base.GetHashCode ();
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		internal override bool alive => !destroyed;

		public GameObject (string name, params System.Type[] components) {
			this.name = name;
			transform = (Transform)AddComponent (typeof (Transform));
			foreach (System.Type type in components) AddComponent (type);
			all.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable is sent here, unlike Unity, which sends
		/// them when activation switches a component on or off.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public Component AddComponent (System.Type type) {
			Component component = (Component)System.Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Only active objects are found.
		public static GameObject Find (string name) => all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();
		public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		internal override bool alive => gameObject.alive;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T GetComponentInParent<T> () {
			for (Transform t = transform; t is not null; t = t.parent)
				if (t.GetComponent<T> () is T found) return found;
			return default;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Host.invokes.Add ((this, methodName, Time.time + time));
		}

		// Runs to the first yield now; the host resumes it on later frames.
		public void StartCoroutine (IEnumerator routine) {
			Host.Resume (new Host.Routine { owner = this, steps = routine });
		}

		// Messages are found by name, whatever their access.
		internal void Send (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : args);
		}
	}

	public class Transform : Component, IEnumerable {
		Vector3 localPosition;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// World position: a child moves with its parent.
		public Vector3 position {
			// World position is the parent's position plus the local offset, with no parent scale
			// or rotation, unlike Unity, where both bear on a child's world position.
			get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform is null ? value : value - parentTransform.position;
		}

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		// A direct child, even an inactive one.
		public Transform FindChild (string name) => children.FirstOrDefault (c => c.name == name);
		public IEnumerator GetEnumerator () => children.ToList ().GetEnumerator ();
	}
}
