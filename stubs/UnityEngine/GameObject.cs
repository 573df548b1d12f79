// Stand-in for UnityEngine.GameObject: a named, layered holder of components, found by name or path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool live;
		Transform ownTransform;

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			if (inScene)
				Host.Live(this, true);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return selfActive && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
				return;
			selfActive = value;
			Host.Sync(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			// Outside a Host frame this defers Awake to the next frame, unlike Unity, where adding
			// a script to an active object calls Awake at once.
			Host.Sync(this);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T)
					found.Add((T)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
				return null;
			T own = GetComponent<T>();
			if (own)
				return own;
			foreach (Transform child in ownTransform)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found)
					return found;
			}
			return null;
		}

		public void SendMessage(string methodName, object value)
		{
			Host.Send(this, methodName, value, true);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Host.Send(this, methodName, null, options == SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Host.Send(this, methodName, value, options == SendMessageOptions.RequireReceiver);
		}

		// A name, or a path "a/b" from an object to its child.
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split(new char[] { '/' }, 2);
			foreach (GameObject go in Host.scene)
				if (go.name == parts[0] && go.activeInHierarchy)
				{
					if (parts.Length == 1)
						return go;
					Transform child = go.transform.FindChild(parts[1]);
					if (child && child.gameObject.activeInHierarchy)
						return child.gameObject;
				}
			return null;
		}
	}
}
