/*
 * Stand-in for the Easy Save plug-in (outside code, not on NuGet): tells whether a save file
 * exists in the save folder.
 */
using System.IO;

public static class EasySave
{
	public static string folder = Path.Combine(Path.GetTempPath(), "game-saves");

	public static bool fileExists(string filename)
	{
		return File.Exists(Path.Combine(folder, filename));
	}
}
