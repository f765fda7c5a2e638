/*
 * Stand-in for the localization plug-in's lookup (outside code, not on NuGet): the text of a key
 * from Resources/strings.txt beside the built program, written as KEY=Text lines with \n for a
 * line break. An unknown key returns the key.
 */
using System;
using System.Collections.Generic;
using System.IO;

public static class Language
{
	static Dictionary<string, string> texts;

	public static string Get(string key)
	{
		if (texts == null)
		{
			texts = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "strings.txt")))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					texts[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\n");
				}
			}
		}
		return texts.TryGetValue(key, out string text) ? text : key;
	}
}
