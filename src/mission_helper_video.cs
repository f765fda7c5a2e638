/*
 * Offers one randomly drawn boost that the player unlocks by watching a video. Start draws
 * item_select and polls CheckifActive every 0.4 seconds. SetMissionHelper writes the boost's code
 * into Stuff.mission_helper and sets its icon and name. Helper_Clicked starts the ad or shows an
 * error for four seconds. Once Stuff.mission_helper_active is set, the polling lights the icon,
 * shows the boost name and plays a star effect and sound once.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class mission_helper_video : MonoBehaviour
{
	public int item_select;

	public string item_name;

	public UISprite item_sprite;

	public GameObject item_sprite_obj;

	public UILabel watch_text;

	public bool star_shown;

	public GameObject star_prefab;

	public virtual void Start()
	{
		// Integer Range excludes 6, so the draw gives 0 to 5, one value per case in
		// SetMissionHelper.
		item_select = UnityEngine.Random.Range(0, 6);
		SetMissionHelper();
		InvokeRepeating("CheckifActive", 1, 0.4f);
	}

	public virtual void SetMissionHelper()
	{
		// Each case stores a different code string in Stuff.mission_helper and scales the icon to
		// twice its base width and height.
		switch (item_select)
		{
		case 0:
			Stuff.mission_helper = "31252346";
			item_sprite.spriteName = "tech_more_max_health";
			item_name = Language.Get("TECH_MAXHEALTH");
			item_sprite_obj.transform.localScale = new Vector2(65f, 75f) * 2f;
			break;
		case 1:
			Stuff.mission_helper = "53753229";
			item_sprite.spriteName = "tech_more_damage_color";
			item_name = Language.Get("TECH_DAMAGEBOOST");
			item_sprite_obj.transform.localScale = new Vector2(90f, 73f) * 2f;
			break;
		case 2:
			Stuff.mission_helper = "9437286";
			item_sprite.spriteName = "tech_faster_fire_rate";
			item_name = Language.Get("TECH_FIRERATE");
			item_sprite_obj.transform.localScale = new Vector2(90f, 73f) * 2f;
			break;
		case 3:
			Stuff.mission_helper = "14875361";
			item_sprite.spriteName = "tech_more_money_earning";
			item_name = Language.Get("TECH_MONEYBOOST");
			item_sprite_obj.transform.localScale = new Vector2(86f, 74f) * 2f;
			break;
		case 4:
			Stuff.mission_helper = "1432094";
			item_sprite.spriteName = "tech_more_xp_earning";
			item_name = Language.Get("TECH_XPBOOST");
			item_sprite_obj.transform.localScale = new Vector2(89f, 73f) * 2f;
			break;
		case 5:
			Stuff.mission_helper = "8796324";
			item_sprite.spriteName = "tech_barrier";
			item_name = Language.Get("TECH_BARRIER");
			item_sprite_obj.transform.localScale = new Vector2(90f, 69f) * 2f;
			break;
		}
	}

	public virtual IEnumerator Helper_Clicked()
	{
		// Clears video_revive before starting, so video_mission_helper alone marks this request.
		Stuff.video_revive = false;
		if (Stuff.is_videoAd_ready)
		{
			Stuff.video_mission_helper = true;
			watch_text.text = Language.Get("LOAD_SCREEN_LOADING");
			UnityAds_Control.ShowVideo();
		}
		else if (Stuff.netVerified == "NotReachable")
		{
			// With no ad ready and no network, the error stays for four seconds before the prompt
			// returns; the waits only work when this runs through StartCoroutine.
			watch_text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Language.Get("ERROR_ERROR"), " - "), Language.Get("ERROR_INTERNET"));
			yield return new WaitForSeconds(4f);
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
		else if (Stuff.netVerified != "NotReachable" && !Stuff.is_videoAd_ready)
		{
			watch_text.text = Language.Get("VIDEO_NOVIDEO");
			yield return new WaitForSeconds(4f);
			watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
		}
	}

	public virtual void CheckifActive()
	{
		if (Stuff.mission_helper_active)
		{
			// Full white shows the icon unshaded while the helper is active; the inactive branch
			// dims it to dark grey.
			item_sprite.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
			watch_text.text = item_name;
			// star_shown lets the star and sound play only once per component, though this check
			// repeats every 0.4 seconds.
			if (!star_shown)
			{
				star_shown = true;
				UnityEngine.Object.Instantiate(star_prefab, item_sprite_obj.transform.position, item_sprite_obj.transform.rotation);
				audio.Play();
			}
		}
		else
		{
			item_sprite.color = new Color32(30, 30, 30, byte.MaxValue);
			// While an ad for the helper is pending, the loading text from Helper_Clicked is left
			// in place rather than reset to the prompt.
			if (!Stuff.video_mission_helper)
			{
				watch_text.text = Language.Get("WATCH_TO_ACTIVATE");
			}
		}
	}

	public virtual void Main()
	{
	}
}
