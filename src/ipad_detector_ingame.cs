/*
 * Picks the NGUI camera's orthographic size from the screen shape. Awake measures width over
 * height and finds the camera by path, then Start applies size 1 for ratios of 1.4 or more and
 * 1.15 for narrower screens.
 */
using System;
using UnityEngine;
[Serializable]
public class ipad_detector_ingame : MonoBehaviour
{
	public Camera gui_cam;

	public float screen_width;

	public float screen_height;

	public float aspect_ratio;

	public virtual void Awake()
	{
		screen_width = Screen.width;
		screen_height = Screen.height;
		// Both fields are float, so 2048/1536 gives 1.33 rather than integer 1; that is below 1.4
		// and gets size 1.15.
		aspect_ratio = screen_width / screen_height;
		gui_cam = GameObject.Find("NGUI_root/Camera").camera;
	}

	public virtual void Start()
	{
		if (aspect_ratio >= 1.4f)
		{
			gui_cam.orthographicSize = 1f;
		}
		else
		{
			gui_cam.orthographicSize = 1.15f;
		}
	}

	public virtual void Main()
	{
	}
}
