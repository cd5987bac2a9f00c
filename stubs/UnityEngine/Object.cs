// Stand-in for the Unity engine (not the engine): objects, components and behaviours, with only
// the members the game's scripts call and a few the host needs.
using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 660, 661 // == compares as Unity does; Equals stays by reference

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		// Game objects go at the end of the frame, or t seconds later.
		public static void Destroy (Object obj) {
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t) {
			// Only game objects can be destroyed here; a component passed in fails the cast and
			// throws, where Unity removes just that component.
			Engine.DestroyLater ((GameObject)obj, t);
		}

		// Clones a game object with its components; the clone is active (prefabs here are
		// inactive scene objects).
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Unity runs Awake at once inside Instantiate and clones child objects; here Awake
			// waits for the next Engine.Step and children are not copied.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach (c.Copy ());
			return copy;
		}

		public static void DontDestroyOnLoad (Object target) {
			((target as GameObject) ?? ((Component)target).gameObject).keep = true;
		}

		// Active game objects, or the components of that type on them, in creation order.
		public static Object[] FindObjectsOfType (Type type) {
			IEnumerable<GameObject> live = Engine.Live ();
			if (type == typeof (GameObject))
				return live.ToArray ();
			return live.SelectMany (g => g.components).Where (type.IsInstanceOfType).ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf = true, keep;
		/// <summary>
		/// Any string is accepted as a tag; Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component) {
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add (behaviour);
		}

		public Component GetComponent (Type type) {
			return components.Find (type.IsInstanceOfType);
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		public Renderer renderer { get { return (Renderer)GetComponent (typeof (Renderer)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent (typeof (Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent (typeof (AudioSource)); } }
		public Collider collider { get { return (Collider)GetComponent (typeof (Collider)); } }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }

		public void SetActive (bool value) {
			// Unity calls OnEnable and OnDisable on the object's behaviours; this stub only sets
			// the flag.
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.Live ().FirstOrDefault (g => g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.Live ().FirstOrDefault (g => g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}

		// Calls the method of that name on every behaviour of this object.
		public void SendMessage (string methodName, object value) {
			// A message with no receiving method is skipped silently here; Unity's default reports
			// an error.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour behaviour)
					Engine.Call (behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public Component GetComponent (Type type) {
			return gameObject.GetComponent (type);
		}

		public Component GetComponent (string type) {
			return gameObject.GetComponent (type);
		}

		internal virtual Component Copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		Vector3 euler;
		Quaternion rot = Quaternion.identity;
		/// <summary>
		/// A world position kept as a plain field: moving a parent does not move its children here,
		/// unlike Unity.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		// Kept as set, within 0..360, so that stepping an angle stays exact.
		public Vector3 localEulerAngles {
			get { return euler; }
			set {
				euler = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z));
				rot = Quaternion.Euler (euler);
			}
		}

		// An unnormalised quaternion is normalised, as Unity does.
		public Quaternion rotation {
			get { return rot; }
			set {
				rot = value.normalized;
				euler = rot.eulerAngles;
			}
		}

		public Vector3 forward {
			get { return rot * new Vector3 (0, 0, 1); }
			set {
				double length = Math.Sqrt (Vector3.Dot (value, value));
				localEulerAngles = new Vector3 ((float)(-Math.Asin (value.y / length) * Quaternion.degrees),
					(float)(Math.Atan2 (value.x, value.z) * Quaternion.degrees), 0);
			}
		}

		static float Wrap (float angle) {
			angle %= 360;
			if (angle < 0)
				angle += 360;
			return angle == 0 ? 0 : angle;
		}
	}
}
