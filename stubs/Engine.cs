/*
 * Stand-in for the Unity engine's player loop, which cannot be had here. It keeps the live game
 * objects and steps them frame by frame in Unity's order: Awake, Main and OnEnable when a script
 * becomes active, Start before its first Update, then each frame Update, due coroutines, due
 * InvokeRepeating calls, and the destruction of objects whose delay has passed. A script's
 * exception is written to standard error and the frame goes on, as the engine logs it. The
 * example and the tests call Step or Run to advance time; nothing here renders or simulates physics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Invocation> invocations = new List<Invocation>();
		internal static List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		internal static double now;
		internal static int frame;

		/// <summary>Drops every object, coroutine and invoke, and sets time back to zero.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			invocations.Clear();
			pendingDestroys.Clear();
			now = 0;
			frame = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = string.Empty;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			PlayerPrefs.Clear();
			Input.Clear();
		}

		/// <summary>Takes an object out of the scene so that it serves only as an Instantiate original.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject each in go.Tree())
			{
				objects.Remove(each);
			}
			go.active = true;
			return go;
		}

		/// <summary>Runs frames of dt unscaled seconds until that many seconds have passed.</summary>
		public static void Run(float seconds, float dt = 0.05f)
		{
			int frames = (int)Math.Round(seconds / dt);
			for (int i = 0; i < frames; i++)
			{
				Step(dt);
			}
		}

		/// <summary>Runs one frame of dt unscaled seconds.</summary>
		public static void Step(float dt = 0.05f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			Input.BeginFrame();
			foreach (MonoBehaviour mb in Live())
			{
				if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
				{
					Call(mb, "Update");
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (r.frame < frame && now >= r.until - 1e-6)
				{
					r.Advance();
				}
			}
			foreach (Invocation inv in invocations.ToArray())
			{
				if (inv.owner.destroyed)
				{
					invocations.Remove(inv);
				}
				else if (now >= inv.next - 1e-6 && inv.owner.gameObject.activeInHierarchy)
				{
					inv.next += inv.rate;
					Call(inv.owner, inv.method);
				}
			}
			foreach (KeyValuePair<Object, double> d in pendingDestroys.ToArray())
			{
				if (now >= d.Value - 1e-6)
				{
					pendingDestroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			Input.EndFrame();
		}

		static List<MonoBehaviour> Live()
		{
			return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>Wakes the scripts of an object that has just become active in the hierarchy.</summary>
		internal static void Activate(GameObject go)
		{
			if (!objects.Contains(go))
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				Wake(c);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					Activate(child.gameObject);
				}
			}
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.destroyed || !objects.Contains(c.gameObject) || !c.gameObject.activeInHierarchy)
			{
				return;
			}
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
				Call(mb, "Main");
			}
			if (mb.enabled)
			{
				Call(mb, "OnEnable");
			}
		}

		static MethodInfo Find(Type type, string name, int args)
		{
			return type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
		}

		/// <summary>Calls a method by name with no or one argument; an enumerator it returns runs as a coroutine.</summary>
		internal static bool Call(Component target, string name, object arg = null, bool withArg = false)
		{
			MethodInfo m = (withArg ? Find(target.GetType(), name, 1) : null) ?? Find(target.GetType(), name, 0) ?? Find(target.GetType(), name, 1);
			if (m == null)
			{
				return false;
			}
			object result;
			try
			{
				result = m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			}
			catch (TargetInvocationException ex)
			{
				// As in the engine, a script's exception is logged and the frame goes on.
				Console.Error.WriteLine(ex.InnerException);
				return true;
			}
			if (result is IEnumerator e && target is MonoBehaviour mb)
			{
				mb.StartCoroutine(e);
			}
			return true;
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj != null)
			{
				pendingDestroys.Add(new KeyValuePair<Object, double>(obj, now + delay));
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is Component c && !(obj is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = obj as GameObject ?? (obj as Transform)?.gameObject;
			if (go == null)
			{
				return;
			}
			go.transform.parent = null;
			foreach (GameObject each in go.Tree())
			{
				each.destroyed = true;
				foreach (Component comp in each.components)
				{
					comp.destroyed = true;
				}
				objects.Remove(each);
			}
		}
	}

	/// <summary>A running coroutine: a stack of nested enumerators and what it waits for.</summary>
	internal class Routine
	{
		public MonoBehaviour owner;
		public Stack<IEnumerator> stack = new Stack<IEnumerator>();
		public double until;
		public int frame;

		public void Advance()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception ex)
				{
					// A coroutine that throws is logged and stops; the frame goes on.
					Console.Error.WriteLine(ex);
					break;
				}
				if (!more)
				{
					stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				frame = Engine.frame;
				until = current is WaitForSeconds w ? Engine.now + w.seconds : 0;
				return;
			}
			Engine.routines.Remove(this);
		}
	}

	internal class Invocation
	{
		public MonoBehaviour owner;
		public string method;
		public double next;
		public double rate;
	}
}
