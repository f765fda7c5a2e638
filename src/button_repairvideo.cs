/*
 * On click, calls RepairButton_Clicked on the linked control unless Stuff.video_repair_armor is
 * already set.
 */
using System;
using UnityEngine;
[Serializable]
public class button_repairvideo : MonoBehaviour
{
	public repair_button_video_control repairvideo_control;

	public virtual void OnClick()
	{
		if (!Stuff.video_repair_armor)
		{
			repairvideo_control.RepairButton_Clicked();
		}
	}

	public virtual void Main()
	{
	}
}
