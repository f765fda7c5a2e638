/*
 * Sets the inspector-assigned GUI camera's orthographic size from the screen's width-to-height
 * ratio, measured in Awake and applied in Start.
 */
using System;
using UnityEngine;
[Serializable]
public class ipad_detector_warmap : MonoBehaviour
{
	public Camera gui_cam;

	public float screen_width;

	public float screen_height;

	public float aspect_ratio;

	public virtual void Awake()
	{
		screen_width = Screen.width;
		screen_height = Screen.height;
		aspect_ratio = screen_width / screen_height;
	}

	public virtual void Start()
	{
		// A 1920x1080 screen gives 1.78 and keeps size 1; a 1024x768 screen gives 1.33 and gets
		// 1.24.
		if (aspect_ratio >= 1.4f)
		{
			gui_cam.orthographicSize = 1f;
		}
		else
		{
			gui_cam.orthographicSize = 1.24f;
		}
	}

	public virtual void Main()
	{
	}
}
