// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour and
// Transform, with just the members the game's scripts call. Engine keeps the scene's objects.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as null, as the engine's own objects do.
		static bool IsNull (Object o) { return o is null || o.destroyed; }
		public static implicit operator bool (Object o) { return !IsNull (o); }
		public static bool operator == (Object a, Object b) { return IsNull (a) ? IsNull (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o ? this == o : other == null && IsNull (this); }
		public override int GetHashCode () { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this); }

		/// <summary>
		/// Only a GameObject can be passed here. A component throws InvalidCastException in this
		/// stub, while Unity clones the component's object and returns the copy's matching
		/// component.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)Engine.Copy ((GameObject)(Object)original, position, rotation);
		}

		/// <summary>
		/// When t is zero or less, this stub destroys the object at once, while Unity always delays
		/// destruction until after the current update loop.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			if (t > 0f) {
				Engine.invokes.Add (new Engine.Pending (obj, null, Engine.now + t, 0f));
			} else {
				Engine.Destroy (obj);
			}
		}

		public static void DestroyImmediate (Object obj) { Engine.Destroy (obj); }

		public static void DontDestroyOnLoad (Object target)
		{
			Transform t = target is GameObject go ? go.transform : ((Component)target).transform;
			while (t.parent) {
				t = t.parent;
			}
			t.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true, persistent;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was && !activeInHierarchy) {
				Engine.Deactivated (this);
			} else if (!was && activeInHierarchy && !Engine.building) {
				Engine.Activated (this);
			}
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			if (c is MonoBehaviour b) {
				Engine.behaviours.Add (b);
				if (!Engine.building && activeInHierarchy) {
					Engine.Wake (b);
				}
			}
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default;
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null) {
					return found;
				}
			}
			return default;
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public bool CompareTag (string tag) { return gameObject.CompareTag (tag); }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			if (c is MonoBehaviour b) {
				b.awoken = b.started = false;
				b.routines = new List<Routine> ();
			}
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		// Keeps the local values: only the host's scene builders set a parent.
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		/// <summary>
		/// Only the parent's position is added, so its rotation and scale are ignored, while Unity
		/// applies both. Rotation likewise adds Euler angles instead of composing quaternions.
		/// </summary>
		public Vector3 position {
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		public Quaternion rotation {
			get { return parentTransform ? new Quaternion (parentTransform.rotation.euler + localRotation.euler) : localRotation; }
			set { localRotation = parentTransform ? new Quaternion (value.euler - parentTransform.rotation.euler) : value; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = new Quaternion (localRotation.euler + new Vector3 (xAngle, yAngle, zAngle));
		}
	}
}
