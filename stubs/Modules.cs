/*
 * Stand-in for the Unity engine's modules that the game's scripts touch: time, levels, screen,
 * saved preferences, keys, sound, animation, camera, rendering and physics components. They hold
 * state and report it back; nothing is drawn, heard or simulated.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Records the level and drops every object that DontDestroyOnLoad does not keep.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.transform.parent == null && !go.kept)
				{
					Engine.DestroyNow(go);
				}
			}
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		internal static void Clear() { ints.Clear(); }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>Presses a key for the next frame, as a player would.</summary>
		public static void Press(KeyCode key) { pressed.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		internal static void BeginFrame()
		{
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}

		internal static void EndFrame() { down.Clear(); }

		internal static void Clear()
		{
			pressed.Clear();
			down.Clear();
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		bool playing;
		double started;

		/// <summary>True from Play until the clip's length has passed (looping: until Stop).</summary>
		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Engine.now - started < clip.length); }
		}

		public void Play()
		{
			playing = true;
			started = Engine.now;
		}

		public void Stop() { playing = false; }
	}

	public class Animation : Behaviour
	{
		public string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 1;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		public Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string name, Color color) { colors[name] = color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 torque;

		/// <summary>One physics step of a unit mass: the force changes the velocity by force * 0.02.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		public void AddTorque(float x, float y, float z) { torque = torque + new Vector3(x, y, z); }

		internal override Component Copy()
		{
			Rigidbody r = (Rigidbody)base.Copy();
			r.velocity = new Vector3();
			return r;
		}
	}

	public class CharacterController : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public Collider collider;

		public Collision(Collider hit) { collider = hit; }

		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics
	{
		public static HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore)
			{
				ignored.Add((layer1, layer2));
			}
		}
	}
}
