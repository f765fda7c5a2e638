/*
 * Stand-in for the rewarded-video ad service (an outside ad network that cannot be had here). The
 * host sets whether an ad is ready; Show plays one only when it is, and Close finishes the ad that
 * is showing, as its close button would. It grants nothing itself.
 */
using System;

public static class AdService
{
	public static bool ready;
	public static bool showing;
	static Action closed;

	public static void Show(Action onClosed)
	{
		if (!ready || showing)
		{
			return;
		}
		showing = true;
		closed = onClosed;
	}

	public static void Close()
	{
		if (!showing)
		{
			return;
		}
		showing = false;
		Action done = closed;
		closed = null;
		done();
	}
}
