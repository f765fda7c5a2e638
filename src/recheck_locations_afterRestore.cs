/*
 * Polls Stuff.recheck_locations each frame, and when it is set, makes every component under
 * locations show its current mission and refreshes the stats.
 */
using System;
using UnityEngine;
[Serializable]
public class recheck_locations_afterRestore : MonoBehaviour
{
	public GameObject locations;

	public stat_updater stats;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Stuff.recheck_locations)
		{
			// The flag is cleared before the work so the broadcast and refresh run once per
			// request.
			Stuff.recheck_locations = false;
			locations.BroadcastMessage("Show_CurrentMission");
			stats.RefreshStats();
		}
	}

	public virtual void Main()
	{
	}
}
