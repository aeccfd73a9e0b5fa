// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours.
// Not Unity: only what the game's scripts and the DOTween replacement call. The scene files are
// not here: an object that a script looks for and that is missing is made as a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public class Object {

		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);

		public override bool Equals (object other) => ReferenceEquals (this, other);

		public override int GetHashCode () => base.GetHashCode ();

		public static void Destroy (GameObject obj) {
			obj.Remove ();
		}

		public static void DontDestroyOnLoad (GameObject target) {
			target.kept = true;
		}
	}

	public class GameObject : Object {

		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public string name;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = (Transform)AddComponent (typeof (Transform));
			all.Add (this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
		}

		// The scene file would hold the component: a placeholder gets it when it is first asked for.
		public T GetComponent<T> () where T : Component, new () {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return AddComponent<T> ();
		}

		public T AddComponent<T> () where T : Component, new () => (T)AddComponent (typeof (T));

		internal Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// The scene's active object of that name, or a new, empty one at the origin.
		public static GameObject Find (string name) {
			foreach (GameObject go in all)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return new GameObject (name);
		}

		internal void Remove () {
			if (destroyed)
				return;
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Remove ();
			transform.parent?.children.Remove (transform);
			destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			all.Remove (this);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component {

		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void Invoke (string methodName, float time) {
			Player.Schedule (this, methodName, time);
		}

		internal void Call (string method, bool required) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null && required)
				throw new MissingMethodException (GetType ().Name, method);
			try {
				m?.Invoke (this, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	public class Transform : Component {

		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		Quaternion localRotation;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Vector3 lossyScale => parent == null ? localScale : Scale (parent.lossyScale, localScale, false);

		// 2D: rotations turn about z; a child moves, turns and scales with its parent.
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.Turn (Scale (parent.lossyScale, localPosition, false), 1);
			set => localPosition = parent == null ? value : Scale (parent.lossyScale, parent.Turn (value - parent.position, -1), true);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : Quaternion.Euler (parent.rotation.eulerAngles + localRotation.eulerAngles);
			set => localRotation = parent == null ? value : Quaternion.Euler (value.eulerAngles - parent.rotation.eulerAngles);
		}

		// Setting the parent keeps the world position, as in Unity.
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

		public Transform GetChild (int index) {
			while (children.Count <= index)
				new GameObject ("GameObject").transform.parent = this;
			return children [index];
		}

		Vector3 Turn (Vector3 v, int sign) {
			double a = sign * rotation.eulerAngles.z * Math.PI / 180;
			return new Vector3 ((float)(v.x * Math.Cos (a) - v.y * Math.Sin (a)), (float)(v.x * Math.Sin (a) + v.y * Math.Cos (a)), v.z);
		}

		static Vector3 Scale (Vector3 s, Vector3 v, bool inverse) {
			return inverse ? new Vector3 (Divide (v.x, s.x), Divide (v.y, s.y), Divide (v.z, s.z)) : new Vector3 (v.x * s.x, v.y * s.y, v.z * s.z);
		}

		static float Divide (float a, float b) => b == 0 ? 0 : a / b;
	}
}
