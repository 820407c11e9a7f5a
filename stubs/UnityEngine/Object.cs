// Stand-in for Unity's engine (not Unity): the objects, components and behaviours, with only the
// members that the game's scripts, the plug-in stand-ins and the player use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object; once destroyed it compares equal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			DestroyImmediate(obj);
		}

		/// <summary>
		/// A GameObject goes with its components and children; a component leaves its object.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			if (!obj)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.transform.parent)
				{
					go.transform.parent.children.Remove(go.transform);
				}
				Host.Destroy(go);
				return;
			}
			Component component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				Host.Forget(component);
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				go = ((Component)obj).gameObject;
			}
			go.kept = true;
		}
	}

	/// <summary>
	/// An object of the scene: active or not, tagged, with a transform and components.
	/// </summary>
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			transform.name = name;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active)
				{
					return false;
				}
				return !transform.parent || transform.parent.gameObject.activeInHierarchy;
			}
		}

		/// <summary>
		/// Objects that become active get Awake (the first time) and OnEnable; those that become
		/// inactive lose their coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			List<GameObject> tree = new List<GameObject>();
			Collect(this, tree);
			List<bool> before = new List<bool>();
			for (int i = 0; i < tree.Count; i++)
			{
				before.Add(tree[i].activeInHierarchy);
			}
			active = value;
			if (Host.building)
			{
				return;
			}
			for (int i = 0; i < tree.Count; i++)
			{
				bool now = tree[i].activeInHierarchy;
				if (now && !before[i])
				{
					Host.Enable(tree[i]);
				}
				else if (!now && before[i])
				{
					Host.StopRoutines(tree[i]);
				}
			}
		}

		internal static void Collect(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			for (int i = 0; i < go.transform.children.Count; i++)
			{
				Collect(go.transform.children[i].gameObject, tree);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			for (int i = 0; i < components.Count; i++)
			{
				T found = components[i] as T;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			for (int i = 0; i < components.Count; i++)
			{
				if (components[i] is T)
				{
					found.Add((T)components[i]);
				}
			}
			return found.ToArray();
		}

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found)
				{
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			for (int i = 0; i < Host.objects.Count; i++)
			{
				if (Host.objects[i].tag == tag && Host.objects[i].activeInHierarchy)
				{
					return Host.objects[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, private too, on each behaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					Host.Send(component, methodName, value);
				}
			}
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Place and hierarchy of a GameObject.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value)
				{
					value.children.Add(this);
				}
			}
		}
	}

	/// <summary>
	/// A component that can be switched on and off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Base of the game's scripts: life cycle messages by name, Invoke and coroutines.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.Invoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, Host.Flags);
			return Host.StartRoutine(this, methodName, (IEnumerator)method.Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartRoutine(this, null, routine);
		}

		public void StopCoroutine(string methodName)
		{
			Host.StopRoutines(this, methodName);
		}

		public void StopAllCoroutines()
		{
			Host.StopRoutines(this, null);
		}
	}
}
