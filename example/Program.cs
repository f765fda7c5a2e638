/*
 * Runs the tutorial scene on the engine stand-in and prints each new subtitle with its game time,
 * then the level that is loaded at the end and whether the tutorial was marked complete.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		TutorialScene scene = new TutorialScene();
		scene.Build();
		scene.Play(line => Console.WriteLine(Time.time.ToString("F2").PadLeft(7) + "s  " + line));
		Console.WriteLine("level loaded: " + Application.loadedLevelName);
		Console.WriteLine("tutorial complete: " + Stuff.tutorial_complete);
	}
}
