// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour): only the members the game's scripts and the example call. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return objectName; }
			set { Engine.Rename(this, objectName, value); objectName = value; }
		}

		// A destroyed object tests as null and as false, as in Unity.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other && this == other; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The original is cast to GameObject, so passing a Component throws here; Unity clones
			// that component's GameObject and returns the copy's component.
			GameObject copy = Engine.CloneHierarchy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// The earliest request wins, as when Unity gets Destroy(obj, t) again each frame.
		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject is scheduled; destroying a Component does nothing here, where
			// Unity removes that component from its object.
			GameObject go = obj as GameObject;
			if (go && Engine.time + t < go.destroyAt)
				go.destroyAt = Engine.time + t;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool isAsset;
		internal double destroyAt = double.MaxValue;
		string objectTag = "Untagged";

		public GameObject(string name)
		{
			AddComponent<Transform>();
			Engine.Register(this);
			this.name = name;
		}

		internal GameObject() { }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		public string tag
		{
			get { return objectTag; }
			set { Engine.Retag(this, objectTag, value); objectTag = value; }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			Engine.FillPlaceholders(c);
			components.Add(c);
			if (!isAsset && components.Count > 1)
				Engine.Attach(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		// Self first, then the active children depth first.
		public T GetComponentInChildren<T>() where T : class
		{
			T own = GetComponent<T>();
			if (own != null)
				return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.activeInHierarchy ? child.gameObject.GetComponentInChildren<T>() : null;
				if (found != null)
					return found;
			}
			return null;
		}

		public static GameObject Find(string name) { return Engine.Find(Engine.byName, name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Find(Engine.byTag, tag); }

		// Calls the named method on every script of this object that has one.
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c is MonoBehaviour b && Engine.Call(b, methodName);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }

		internal Component Copy() { return (Component)MemberwiseClone(); }

		// Lets a component copy state that field-by-field copying does not reach.
		internal virtual void Cloned(Func<object, object> remap) { }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Returns nothing here, where Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
