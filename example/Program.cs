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
		while (Application.loadedLevelName != "title_screen" && Time.time < 300)
		{
			scene.Step();
			if (Stuff.new_subtitle)
			{
				Stuff.new_subtitle = false;
				Console.WriteLine(Time.time.ToString("F2").PadLeft(7) + "s  " + scene.tutorial.subtitle.text);
			}
		}
		Console.WriteLine("level loaded: " + Application.loadedLevelName);
		Console.WriteLine("tutorial complete: " + Stuff.tutorial_complete);
	}
}
