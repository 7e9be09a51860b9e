// Stand-in of the Unity engine: objects, game objects and components, as the scripts in src/ call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum HideFlags { None, HideAndDontSave }

	public class Object {
		string objectName;
		internal bool destroyed;
		public HideFlags hideFlags;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		public static void DestroyImmediate (Object o) {
			o.destroyed = true;
			Component c = o as Component;
			if (c != null)
				c.gameObject.components.Remove (c);
			Host.objects.Remove (o as GameObject);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public void SetActive (bool value) {
			if (activeSelf && !value)
				foreach (MonoBehaviour s in components.OfType<MonoBehaviour> ().ToList ())
					if (s.enabled && s.awoken)
						Host.Call (s, "OnDisable");
			activeSelf = value;
		}

		/// <summary>Calls the method of that name, private too, on each script of this object.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour s in components.OfType<MonoBehaviour> ().ToList ())
				Host.Call (s, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>No hierarchy: the position is the local position, and the root is the object itself.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Transform root { get { return this; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Translate (float x, float y, float z) {
			Translate (new Vector3 (x, y, z));
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}

		public Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 p = Quaternion.Inverse (rotation) * (point - position);
			return new Vector3 (p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled {
			get { return isEnabled; }
			set {
				MonoBehaviour s = this as MonoBehaviour;
				if (isEnabled && !value && awoken && s != null && gameObject.activeSelf)
					Host.Call (s, "OnDisable");
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) {
			Host.StartCoroutine (this, routine);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) { }
	}
}
