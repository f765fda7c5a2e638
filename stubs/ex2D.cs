/*
 * Stand-in for the ex2D sprite plug-in's animation player (outside code, not on NuGet). A named
 * clip plays for its length in clips and then stops; a clip with no length there loops until
 * another is played. Nothing is drawn.
 */
using System.Collections.Generic;
using UnityEngine;

public class exSpriteAnimation : MonoBehaviour
{
	public Dictionary<string, float> clips = new Dictionary<string, float>();
	public string playing;
	public float started;

	public void Play(string name)
	{
		playing = name;
		started = Time.time;
	}

	public bool IsPlaying(string name)
	{
		if (playing != name)
		{
			return false;
		}
		return !clips.TryGetValue(name, out float length) || length <= 0 || Time.time - started < length;
	}
}
