/*
 * Wraps the rewarded-video ad service. Update mirrors whether an ad is ready into
 * Stuff.is_videoAd_ready. ShowVideo plays an ad only when one is ready. When it closes,
 * VideoClosed raises Stuff.videoAd_closed, clears Stuff.ad_showing and rewards the pending
 * request: the mission helper, the armour repair, or otherwise the prize video, which
 * Video_control grants and counts.
 */
[System.Serializable]
public class UnityAds_Control : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		Stuff.is_videoAd_ready = AdService.ready;
	}

	public static void ShowVideo()
	{
		if (AdService.ready)
		{
			Stuff.ad_showing = true;
			AdService.Show(VideoClosed);
		}
	}

	public static void VideoClosed()
	{
		Stuff.videoAd_closed = true;
		Stuff.ad_showing = false;
		if (Stuff.video_mission_helper)
		{
			Stuff.video_mission_helper = false;
			Stuff.mission_helper_active = true;
			Stuff.ad_view_count++;
		}
		else if (Stuff.video_repair_armor)
		{
			Stuff.vidrepair_armor_complete = true;
			Stuff.ad_view_count++;
		}
		else
		{
			Stuff.video_ad_started = true;
			Stuff.vungle_step = 2;
		}
	}
}
