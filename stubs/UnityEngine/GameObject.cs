// Stand-in for Unity's engine (plain, written for this project): scene objects, their components and messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		string tagName = "Untagged";
		public int layer;

		/// <summary>Reading it from a destroyed object throws, as in Unity.</summary>
		public string tag
		{
			get
			{
				if (destroyed)
				{
					throw new System.InvalidOperationException("The object " + name + " has been destroyed.");
				}
				return tagName;
			}
			set { tagName = value; }
		}

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			live.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
			// object's scripts.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs a new script's Awake at once when it is added to an active object; this
			// stub only creates the component and attaches it.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>The first such component on this object or an active child, depth first.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null && child.gameObject.activeInHierarchy)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public void SendMessage(string methodName)
		{
			if (Send(methodName, null) == 0)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void SendMessage(string methodName, object value)
		{
			if (Send(methodName, value) == 0)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>Calls the method, public or private, on every script here; returns how many had it.</summary>
		internal int Send(string methodName, object value)
		{
			int received = 0;
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? EngineHost.Method(c.GetType(), methodName) : null;
				if (m != null && !c.destroyed)
				{
					received++;
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			return live.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return live.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.layer = layer;
			copy.active = active;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (!(c is Transform))
				{
					copy.components.Add(c.CopyTo(copy));
				}
			}
			return copy;
		}

		internal override void DestroyNow()
		{
			if (destroyed)
			{
				return;
			}
			base.DestroyNow();
			live.Remove(this);
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.DestroyNow();
			}
			foreach (Component c in components)
			{
				c.destroyed = true;
			}
		}
	}
}
