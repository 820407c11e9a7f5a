// Stand-in for Unity's player loop (not Unity): the host side that the player program drives.
// It runs frames of 1/30 s, calls the life cycle messages, Invokes and coroutines on scaled time,
// and builds the registered scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Runs the engine for the player: frames, keys, triggers and scene loads.
	/// </summary>
	public static class Host
	{
		public const float FrameTime = 1f / 30f;
		internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static KeyCode keyDown = KeyCode.None;
		internal static int pendingLoad = -1;
		public static bool quit;
		static double time;
		static int frame;
		static List<Routine> routines = new List<Routine>();
		static List<Routine> invokes = new List<Routine>();

		/// <summary>
		/// A coroutine, or an Invoke (a name and no body).
		/// </summary>
		class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double due;
			public int frameSet;
			public bool done;
		}

		/// <summary>
		/// Live objects in the order they were made.
		/// </summary>
		public static List<GameObject> Objects
		{
			get { return objects; }
		}

		public static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		public static void ReportTrigger(GameObject marker, Collider other)
		{
			foreach (Component component in marker.components.ToArray())
			{
				if (Live(component))
				{
					Send(component, "OnTriggerEnter", other);
				}
			}
		}

		public static void RunFrame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					if (Live(component))
					{
						live.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in live)
			{
				if (!behaviour.started && Live(behaviour))
				{
					behaviour.started = true;
					Send(behaviour, "Start", null);
				}
			}
			if (Time.timeScale > 0)
			{
				Message(live, "FixedUpdate");
			}
			Message(live, "Update");
			foreach (Routine call in invokes.ToArray())
			{
				if (!call.owner)
				{
					invokes.Remove(call);
				}
				else if (Due(call))
				{
					invokes.Remove(call);
					Send(call.owner, call.name, null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.done && Due(routine))
				{
					Step(routine);
				}
			}
			routines.RemoveAll(IsDone);
			keyDown = KeyCode.None;
			if (pendingLoad >= 0)
			{
				Load(pendingLoad);
			}
		}

		static void Message(List<MonoBehaviour> live, string message)
		{
			foreach (MonoBehaviour behaviour in live)
			{
				if (behaviour.started && Live(behaviour))
				{
					Send(behaviour, message, null);
				}
			}
		}

		static bool Live(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			return behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static bool Due(Routine routine)
		{
			return frame > routine.frameSet && time >= routine.due - 0.0001;
		}

		static bool IsDone(Routine routine)
		{
			return routine.done;
		}

		/// <summary>
		/// Calls a method by name, private too, with one argument or none; what it throws is
		/// printed as Unity logs it, and the frame goes on.
		/// </summary>
		internal static object Send(object target, string name, object argument)
		{
			MethodInfo method = target.GetType().GetMethod(name, Flags);
			if (method == null)
			{
				return null;
			}
			object[] arguments = null;
			if (method.GetParameters().Length == 1)
			{
				arguments = new object[] { argument };
			}
			try
			{
				return method.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string name, float seconds)
		{
			Routine call = new Routine();
			call.owner = owner;
			call.name = name;
			call.due = time + seconds;
			call.frameSet = frame;
			invokes.Add(call);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine();
			routine.owner = owner;
			routine.name = name;
			routine.body = body;
			routines.Add(routine);
			Step(routine);
			return new Coroutine();
		}

		static void Step(Routine routine)
		{
			bool more = false;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message);
			}
			if (!more)
			{
				routine.done = true;
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.due = time;
			if (wait != null)
			{
				routine.due = time + wait.seconds;
			}
			routine.frameSet = frame;
		}

		/// <summary>
		/// Stops the owner's coroutines of that name, or all of them when name is null.
		/// </summary>
		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Routine routine in routines)
			{
				if (routine.owner == owner && (name == null || routine.name == name))
				{
					routine.done = true;
				}
			}
		}

		internal static void StopRoutines(GameObject go)
		{
			foreach (Component component in go.components)
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					StopRoutines(behaviour, null);
				}
			}
		}

		internal static void Forget(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				StopRoutines(behaviour, null);
				invokes.RemoveAll(delegate(Routine call) { return call.owner == behaviour; });
			}
			component.destroyed = true;
		}

		internal static void Destroy(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			GameObject.Collect(go, tree);
			foreach (GameObject part in tree)
			{
				foreach (Component component in part.components)
				{
					Forget(component);
				}
				part.destroyed = true;
				objects.Remove(part);
			}
		}

		/// <summary>
		/// Awake the first time, then OnEnable, for each behaviour of an object just made active.
		/// </summary>
		internal static void Enable(GameObject go)
		{
			foreach (Component component in go.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (!behaviour || !go.activeInHierarchy)
				{
					continue;
				}
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Send(behaviour, "Awake", null);
				}
				if (behaviour.enabled && behaviour)
				{
					Send(behaviour, "OnEnable", null);
				}
			}
		}

		/// <summary>
		/// Destroys every object not kept, builds the scene at that build index and wakes its
		/// active objects in the order they were made.
		/// </summary>
		static void Load(int index)
		{
			pendingLoad = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && !Root(go).kept)
				{
					Object.DestroyImmediate(go);
				}
			}
			Application.loadedLevel = index;
			Application.loadedLevelName = SceneManager.names[index];
			Console.WriteLine("scene: " + Application.loadedLevelName);
			int first = objects.Count;
			building = true;
			SceneManager.builders[index]();
			building = false;
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
			{
				if (go.activeInHierarchy)
				{
					Enable(go);
				}
			}
		}

		static GameObject Root(GameObject go)
		{
			while (go.transform.parent)
			{
				go = go.transform.parent.gameObject;
			}
			return go;
		}
	}
}
