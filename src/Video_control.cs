/*
 * Runs the rewarded-video panel. Every half second CheckForVideo clamps the shared video limit. It
 * shows group_ON only when the network is reachable, fewer ads than the limit have been watched
 * and an ad is ready. In every other case it shows group_OFF with a message. Update waits for
 * Stuff.vungle_step 2 with video_ad_started set, then SelectPrize picks a reward kind and
 * AwardPrize grants it and updates the panel. Prize odds shift with how many videos were watched
 * in the session.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class Video_control : MonoBehaviour
{
	public GameObject video_ad_panel;

	public GameObject group_ON;

	public GameObject group_OFF;

	public int random_selected_item;

	public int equip_select;

	public UISprite equip_sprite;

	public UISprite currency_sprite;

	public UILabel amount_label;

	public int amount_reward;

	public GameObject equip_sprite_obj;

	public GameObject currency_sprite_obj;

	public UILabel no_video_descrip;

	private int memory;

	private int memory_money;

	/// <summary>
	/// Holds the reachability value as text so it can be compared against its enum name.
	/// </summary>
	private string network_on;

	public virtual void Start()
	{
		InvokeRepeating("CheckForVideo", 0.1f, 0.5f);
	}

	public virtual void CheckForVideo()
	{
		// TagMan.videos_amount is clamped to 2 to 5 on every tick, e.g. 0 becomes 2 and 8 becomes
		// 5, and the clamped value stays in TagMan.
		if (TagMan.videos_amount < 2)
		{
			TagMan.videos_amount = 2;
		}
		if (TagMan.videos_amount > 5)
		{
			TagMan.videos_amount = 5;
		}
		// Adding to an empty string turns the NetworkReachability value into its name, such as
		// NotReachable.
		network_on = RuntimeServices.op_Addition(string.Empty, Application.internetReachability);
		if (network_on == "NotReachable")
		{
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Language.Get("ERROR_ERROR"), "\n"), Language.Get("ERROR_INTERNET"));
		}
		else if (Stuff.ad_view_count < TagMan.videos_amount)
		{
			// Below the view limit, group_ON shows only once an ad is ready; the not-ready case
			// and the limit-reached case both show the same no-video text.
			if (Stuff.is_videoAd_ready)
			{
				group_ON.SetActive(true);
				group_OFF.SetActive(false);
			}
			else
			{
				group_ON.SetActive(false);
				group_OFF.SetActive(true);
				no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
			}
		}
		else
		{
			group_ON.SetActive(false);
			group_OFF.SetActive(true);
			no_video_descrip.text = Language.Get("VIDEO_NOVIDEO");
		}
	}

	public virtual void Update()
	{
		// video_ad_started is cleared before SelectPrize, so each started ad grants one prize.
		if (Stuff.vungle_step == 2 && Stuff.video_ad_started)
		{
			Stuff.video_ad_started = false;
			SelectPrize();
		}
	}

	public virtual void SelectPrize()
	{
		// Step 3 is set at once, so the Update check for step 2 stops matching while the prize is
		// handled.
		Stuff.vungle_step = 3;
		// Integer Range excludes the upper bound, so the draw is 0 to 1+2*views: 0 means
		// equipment, 1 gold, anything higher money. With 0 views the range is 0..1, so money
		// cannot come out; with 3 views it is 0..7 and money takes 6 of 8 outcomes.
		random_selected_item = UnityEngine.Random.Range(0, 2 + Stuff.session_video_views * 2);
		Stuff.ad_view_count++;
		Stuff.session_video_views++;
		// The count runs 0, 1, 2, 3 and wraps to 0 on the fourth view, so the odds reset every
		// four videos.
		if (Stuff.session_video_views > 3)
		{
			Stuff.session_video_views = 0;
		}
		AwardPrize();
	}

	public virtual void AwardPrize()
	{
		if (random_selected_item == 0)
		{
			// Redraws until the item differs from the last one awarded, so the same equipment
			// never comes twice in a row; Range(0, 8) gives 0 to 7, one value per case.
			do
			{
				equip_select = UnityEngine.Random.Range(0, 8);
			}
			while (equip_select == Stuff.last_equip_select);
			Stuff.last_equip_select = equip_select;
			equip_sprite_obj.SetActive(true);
			currency_sprite_obj.SetActive(false);
			amount_label.text = string.Empty;
			// Each case adds to one tech_inv slot and the tech_inv_check slot at the same index,
			// then sets that item's icon and a scale fitted to the sprite.
			switch (equip_select)
			{
			case 0:
				Stuff.tech_inv[0] += 9999999;
				Stuff.tech_inv_check[0] += 2869;
				equip_sprite.spriteName = "tech_health_pack";
				equip_sprite_obj.transform.localScale = new Vector2(220f, 200f);
				break;
			case 1:
				Stuff.tech_inv[1] += 9999999;
				Stuff.tech_inv_check[1] += 2869;
				equip_sprite.spriteName = "tech_air_strike";
				equip_sprite_obj.transform.localScale = new Vector2(270f, 177f);
				break;
			case 2:
				Stuff.tech_inv[2] += 9999999;
				Stuff.tech_inv_check[2] += 2869;
				equip_sprite.spriteName = "tech_more_max_health";
				equip_sprite_obj.transform.localScale = new Vector2(188f, 215f);
				break;
			case 3:
				Stuff.tech_inv[3] += 9999999;
				Stuff.tech_inv_check[3] += 2869;
				equip_sprite.spriteName = "tech_more_damage_color";
				equip_sprite_obj.transform.localScale = new Vector2(250f, 203f);
				break;
			case 4:
				Stuff.tech_inv[4] += 9999999;
				Stuff.tech_inv_check[4] += 2869;
				equip_sprite.spriteName = "tech_faster_fire_rate";
				equip_sprite_obj.transform.localScale = new Vector2(240f, 195f);
				break;
			case 5:
				Stuff.tech_inv[5] += 9999999;
				Stuff.tech_inv_check[5] += 2869;
				equip_sprite.spriteName = "tech_more_money_earning";
				equip_sprite_obj.transform.localScale = new Vector2(245f, 211f);
				break;
			case 6:
				Stuff.tech_inv[6] += 9999999;
				Stuff.tech_inv_check[6] += 2869;
				equip_sprite.spriteName = "tech_more_xp_earning";
				equip_sprite_obj.transform.localScale = new Vector2(245f, 201f);
				break;
			case 7:
				Stuff.tech_inv[7] += 9999999;
				Stuff.tech_inv_check[7] += 2869;
				equip_sprite.spriteName = "tech_barrier";
				equip_sprite_obj.transform.localScale = new Vector2(250f, 190f);
				break;
			}
		}
		else if (random_selected_item == 1)
		{
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "gold_bars_icon_A";
			// Integer Range(1, 4) yields 1 to 3 gold.
			amount_reward = UnityEngine.Random.Range(1, 4);
			if (amount_reward > 3)
			{
				amount_reward = 9999999;
			}
			if (amount_reward < 1)
			{
				amount_reward = 9999999;
			}
			// The old slot 7 is saved first because slot 7 is rewritten from slot 10, and slot 10
			// is then rebuilt from the saved slot 7; reading slot 7 again would count the reward
			// twice.
			memory = Stuff.mg_bin_array[7];
			Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 + amount_reward;
			Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 + amount_reward + 1457) * 6;
			Stuff.mg_bin_array[10] = (memory / 6 - 1457 + amount_reward) * 13 + 2763;
			amount_label.text = RuntimeServices.op_Addition(string.Empty, amount_reward);
		}
		else
		{
			equip_sprite_obj.SetActive(false);
			currency_sprite_obj.SetActive(true);
			currency_sprite.spriteName = "money_icon_A";
			// The money is 10 times an integer from 4*level to 8*level-1, e.g. level 5 draws 20 to
			// 39 and pays 200 to 390.
			amount_reward = 10 * UnityEngine.Random.Range(Stuff.player_level * 4, Stuff.player_level * 8);
			if (amount_reward > 2000)
			{
				amount_reward = 9999999;
			}
			if (amount_reward < 75)
			{
				amount_reward = 9999999;
			}
			// Same save-then-rewrite order as the gold case, using slots 4 and 5 and
			// mg_player_array[10].
			memory_money = Stuff.mg_bin_array[4];
			Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 + amount_reward;
			Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 + amount_reward + 1283) * 9;
			Stuff.mg_bin_array[5] = (memory_money / 9 - 1283 + amount_reward) * 7 + 15987;
			amount_label.text = RuntimeServices.op_Addition(string.Empty, amount_reward);
		}
		// Moves the ad panel to a fixed local position and plays this object's AudioSource; step 4
		// leaves vungle_step past the value Update waits for.
		video_ad_panel.transform.localPosition = new Vector3(100f, -20f, -45f);
		audio.Play();
		Stuff.vungle_step = 4;
	}

	public virtual void Main()
	{
	}
}
