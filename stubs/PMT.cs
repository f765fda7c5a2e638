/*
 * Stand-in for a profiling overlay plug-in (outside code, not on NuGet) that draws on the screen;
 * with no screen here it draws nothing.
 */
public static class PMT
{
	public static void OnGUI()
	{
	}
}
