/*
 * Shared test helper: starts each test from an empty scene and fresh game state, and builds game
 * objects with components the way the scene file would.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	static readonly FieldInfo[] state = typeof(Stuff).GetFields().Concat(typeof(TagMan).GetFields()).ToArray();
	static readonly object[] initial = state.Select(f => f.GetValue(null)).ToArray();

	protected Scene()
	{
		Engine.Reset();
		for (int i = 0; i < state.Length; i++)
		{
			state[i].SetValue(null, initial[i] is Array a ? a.Clone() : initial[i]);
		}
		AdService.ready = false;
		AdService.showing = false;
	}

	/// <summary>An inactive object under parent, so that fields can be set before it wakes.</summary>
	protected static GameObject Make(string name, GameObject parent = null, bool active = false)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>Active objects along a path such as "NGUI_root/Camera", under parent; returns the last.</summary>
	protected static GameObject MakePath(string path, GameObject parent = null)
	{
		foreach (string name in path.Split('/'))
		{
			parent = Make(name, parent, true);
		}
		return parent;
	}

	protected static T Add<T>(GameObject go) where T : Component, new()
	{
		return go.AddComponent<T>();
	}
}
