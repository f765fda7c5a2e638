/*
 * On click, starts the mission helper's Helper_Clicked coroutine on this button, unless Stuff
 * reports the helper already active.
 */
using System;
using UnityEngine;
[Serializable]
public class button_missionhelper : MonoBehaviour
{
	public mission_helper_video missionhelper;

	public virtual void OnClick()
	{
		if (!Stuff.mission_helper_active)
		{
			StartCoroutine(missionhelper.Helper_Clicked());
		}
	}

	public virtual void Main()
	{
	}
}
