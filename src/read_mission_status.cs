/*
 * Each frame, once Stuff reports the missions loaded, deactivates the mission-log entry for every
 * slot among the first 50 of Stuff.location_03_missions that holds "none".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class read_mission_status : MonoBehaviour
{
	public string mission_name;

	public virtual void Update()
	{
		if (!Stuff.missions_loaded)
		{
			return;
		}
		int slot = 0;
		while (slot < 50)
		{
			if (Stuff.location_03_missions[slot] != "none")
			{
				slot++;
				continue;
			}
			// Slots count from zero but entry names from one, so slot 0 maps to mission_1 and slot
			// 49 to mission_50.
			mission_name = RuntimeServices.op_Addition("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_missionlog/ruined_city/mission_", slot + 1);
			// Find skips inactive objects, so an entry hidden on an earlier frame is not found again.
			GameObject entry = GameObject.Find(mission_name);
			if (entry != null)
			{
				entry.SetActiveRecursively(false);
			}
			slot++;
		}
	}

	public virtual void Main()
	{
	}
}
