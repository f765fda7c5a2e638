/*
 * Stand-in for the iTween animation plug-in (outside code, not on NuGet): the static calls the
 * game's scripts make each add a tween component that runs on the Engine's frame loop. Paths are
 * polylines through their nodes; a path with fewer than two nodes does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutSine,
		easeInOutSine
	}

	public Hashtable args;
	public Action<float> apply;
	public float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void Init(GameObject target)
	{
	}

	static float Get(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	static void Add(GameObject target, Hashtable args, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.apply = apply;
	}

	public virtual void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get(args, "delay", 0);
		if (elapsed < delay)
		{
			return;
		}
		float t = Mathf.Clamp01((elapsed - delay) / Math.Max(Get(args, "time", 1), 1e-6f));
		EaseType ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutSine;
		float eased = ease == EaseType.linear ? t : ease == EaseType.easeOutSine ? (float)Math.Sin(t * Math.PI / 2) : (float)(1 - Math.Cos(t * Math.PI)) / 2;
		apply(eased);
		if (t >= 1)
		{
			Engine.DestroyNow(this);
			if (args.ContainsKey("oncomplete"))
			{
				gameObject.SendMessage((string)args["oncomplete"]);
			}
		}
	}

	/// <summary>Fades the alpha of the object's material colour.</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		if (target.renderer == null)
		{
			return;
		}
		Material m = target.renderer.material;
		float from = m.color.a;
		float to = Get(args, "alpha", 0);
		Add(target, args, t => m.color = new Color(m.color.r, m.color.g, m.color.b, from + (to - from) * t));
	}

	/// <summary>Moves the object's AudioSource volume and pitch.</summary>
	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		AudioSource a = target.audio;
		float v0 = a.volume;
		float p0 = a.pitch;
		Add(target, Hash("time", time, "easetype", EaseType.linear), t =>
		{
			a.volume = v0 + (volume - v0) * t;
			a.pitch = p0 + (pitch - p0) * t;
		});
	}

	/// <summary>The point at fraction percent of the polyline's length.</summary>
	public static Vector3 PointOnPath(Vector3[] path, float percent)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++)
		{
			total += (path[i] - path[i - 1]).magnitude;
		}
		float left = Mathf.Clamp01(percent) * total;
		for (int i = 1; i < path.Length; i++)
		{
			float length = (path[i] - path[i - 1]).magnitude;
			if (left <= length && length > 0)
			{
				return path[i - 1] + (path[i] - path[i - 1]) * (left / length);
			}
			left -= length;
		}
		return path[path.Length - 1];
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		if (path != null && path.Length >= 2)
		{
			target.transform.position = PointOnPath(path, percent);
		}
	}

	/// <summary>Moves the object along args["path"], facing along it when "orienttopath" is set.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3[] path = args["path"] as Vector3[];
		if (path == null || path.Length < 2)
		{
			return;
		}
		bool orient = args.ContainsKey("orienttopath") && (bool)args["orienttopath"];
		float ahead = Get(args, "lookahead", 0.05f);
		Add(target, args, t =>
		{
			target.transform.position = PointOnPath(path, t);
			Vector3 next = PointOnPath(path, t + ahead);
			if (orient && next != target.transform.position)
			{
				target.transform.rotation = Quaternion.LookRotation(next - target.transform.position, Vector3.up);
			}
		});
	}
}

/// <summary>A named path of nodes placed in the scene.</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = string.Empty;
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject go in Engine.objects)
		{
			foreach (Component c in go.components)
			{
				if (c is iTweenPath p && p.enabled && p.pathName == requestedName && go.activeInHierarchy)
				{
					return p.nodes.ToArray();
				}
			}
		}
		return null;
	}
}
