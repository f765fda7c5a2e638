/*
 * Rewarded-video tests: the prize panel, the mission helper, the armour repair and the ad wrapper.
 */
using UnityEngine;
using Xunit;

public class VideoTests : Scene
{
	/// <summary>
	/// Each test's constructor makes a fresh Ads object, after the base constructor has set
	/// AdService.ready and showing to false.
	/// </summary>
	GameObject ads;

	public VideoTests()
	{
		ads = Make("Ads", null, true);
		Add<UnityAds_Control>(ads);
	}

	/// <summary>
	/// The panel is built inactive so that every reference is set before Video_control wakes; the
	/// no-video label sits on group_OFF.
	/// </summary>
	Video_control Panel()
	{
		GameObject go = Make("video_panel");
		Add<AudioSource>(go);
		Video_control v = Add<Video_control>(go);
		v.video_ad_panel = go;
		v.group_ON = Make("on");
		v.group_OFF = Make("off");
		v.equip_sprite_obj = Make("equip");
		v.currency_sprite_obj = Make("currency");
		v.equip_sprite = Add<UISprite>(v.equip_sprite_obj);
		v.currency_sprite = Add<UISprite>(v.currency_sprite_obj);
		v.amount_label = Add<UILabel>(go);
		v.no_video_descrip = Add<UILabel>(v.group_OFF);
		go.SetActive(true);
		return v;
	}

	[Fact]
	public void Prize_video_grants_one_reward_after_the_ad_closes()
	{
		Video_control v = Panel();
		// Readiness is set before the half-second wait, after which group_ON is expected to be
		// active.
		AdService.ready = true;
		Stuff.player_level = 10;
		Stuff.mg_bin_array[10] = 2763;
		Stuff.mg_bin_array[5] = 15987;
		Engine.Run(0.5f);
		Assert.True(v.group_ON.activeSelf);
		// ShowVideo sets ad_showing at once; half a second after Close the flag is clear,
		// ad_view_count is 1 and vungle_step is 4.
		UnityAds_Control.ShowVideo();
		Assert.True(Stuff.ad_showing);
		AdService.Close();
		Engine.Run(0.5f);
		Assert.False(Stuff.ad_showing);
		Assert.Equal(1, Stuff.ad_view_count);
		Assert.Equal(4, Stuff.vungle_step);
		// Item 0 stores 9999999 in tech_inv with a "tech_" sprite; item 1 pays amount_reward into
		// mg_player_array[11], and any other value pays into [10], shown on amount_label.
		if (v.random_selected_item == 0)
		{
			Assert.Equal(9999999, Stuff.tech_inv[v.equip_select]);
			Assert.StartsWith("tech_", v.equip_sprite.spriteName);
		}
		else
		{
			Assert.Equal(v.amount_reward, Stuff.mg_player_array[v.random_selected_item == 1 ? 11 : 10]);
			Assert.Equal("" + v.amount_reward, v.amount_label.text);
		}
	}

	[Fact]
	public void Panel_shows_why_no_video_can_be_watched()
	{
		Video_control v = Panel();
		// Unreachable network: videos_amount 9 drops to 5, and group_OFF shows the two error
		// strings joined by a newline.
		TagMan.videos_amount = 9;
		Application.internetReachability = NetworkReachability.NotReachable;
		Engine.Run(0.5f);
		Assert.Equal(5, TagMan.videos_amount);
		Assert.True(v.group_OFF.activeSelf);
		Assert.Equal(Language.Get("ERROR_ERROR") + "\n" + Language.Get("ERROR_INTERNET"), v.no_video_descrip.text);
		// Reachable but not ready gives VIDEO_NOVIDEO; ready with ad_view_count 5 keeps group_ON
		// off; with both counts 0, videos_amount becomes 2 and group_ON shows.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.Run(0.5f);
		Assert.Equal(Language.Get("VIDEO_NOVIDEO"), v.no_video_descrip.text);
		AdService.ready = true;
		Stuff.ad_view_count = 5;
		Engine.Run(0.5f);
		Assert.False(v.group_ON.activeSelf);
		TagMan.videos_amount = 0;
		Stuff.ad_view_count = 0;
		Engine.Run(0.5f);
		Assert.Equal(2, TagMan.videos_amount);
		Assert.True(v.group_ON.activeSelf);
	}

	/// <summary>
	/// The helper is wired inactive, then activated, and runs 1.2 s so Stuff.mission_helper is
	/// chosen before the caller checks it.
	/// </summary>
	mission_helper_video Helper(out button_missionhelper button)
	{
		GameObject go = Make("helper");
		Add<AudioSource>(go);
		mission_helper_video h = Add<mission_helper_video>(go);
		h.item_sprite_obj = Make("icon", go);
		h.item_sprite = Add<UISprite>(h.item_sprite_obj);
		h.watch_text = Add<UILabel>(go);
		h.star_prefab = Engine.Prefab(Make("star"));
		button = Add<button_missionhelper>(Make("button", null, true));
		button.missionhelper = h;
		go.SetActive(true);
		Engine.Run(1.2f);
		return h;
	}

	[Fact]
	public void Mission_helper_lights_up_once_after_its_video()
	{
		AdService.ready = true;
		mission_helper_video h = Helper(out button_missionhelper button);
		Assert.NotEqual(string.Empty, Stuff.mission_helper);
		Assert.Equal(Language.Get("WATCH_TO_ACTIVATE"), h.watch_text.text);
		// The click switches the text to the loading string at once; one second after Close, the
		// helper is active and shows item_name.
		button.SendMessage("OnClick");
		Assert.Equal(Language.Get("LOAD_SCREEN_LOADING"), h.watch_text.text);
		AdService.Close();
		Engine.Run(1);
		Assert.True(Stuff.mission_helper_active);
		Assert.Equal(h.item_name, h.watch_text.text);
		// Renaming the first star clone lets the next check prove that no second clone appears.
		GameObject.Find("star(Clone)").name = "first star";
		Engine.Run(1);
		Assert.Null(GameObject.Find("star(Clone)"));
	}

	[Fact]
	public void Mission_helper_click_without_network_or_ad_shows_the_error_then_the_prompt()
	{
		mission_helper_video h = Helper(out button_missionhelper button);
		// netVerified holds a reachability name; "NotReachable" shows the " - " joined error, and
		// the prompt returns within 4.1 s.
		Stuff.netVerified = "NotReachable";
		button.SendMessage("OnClick");
		Assert.Equal(Language.Get("ERROR_ERROR") + " - " + Language.Get("ERROR_INTERNET"), h.watch_text.text);
		Engine.Run(4.1f);
		Assert.Equal(Language.Get("WATCH_TO_ACTIVATE"), h.watch_text.text);
		Stuff.netVerified = "ReachableViaLocalAreaNetwork";
		button.SendMessage("OnClick");
		// Reachable but not ready gives VIDEO_NOVIDEO and starts no ad.
		Assert.Equal(Language.Get("VIDEO_NOVIDEO"), h.watch_text.text);
		Assert.False(AdService.showing);
	}

	[Fact]
	public void Repair_video_repairs_the_item_it_was_watched_for_and_plays_the_star()
	{
		GameObject store = Make("store", null, true);
		store_database db = Add<store_database>(store);
		db.upgradebutton = Make("upgrade", null, true);
		// This selection and index 1 of both armour arrays describe the item the video is watched
		// for.
		db.selected_item = "265768";
		Stuff.store_category = "button_armor";
		Stuff.armor_bought_check[1] = 87;
		Stuff.armor_store_stock[1] = 50;
		GameObject go = Make("repair");
		repair_button_video_control r = Add<repair_button_video_control>(go);
		r.database_store = db;
		r.watchvideo_button = Make("watch");
		r.video_amount = Add<UILabel>(go);
		r.watch_video = Add<UILabel>(go);
		r.repair_title = Add<UILabel>(go);
		button_repairvideo button = Add<button_repairvideo>(r.watchvideo_button);
		button.repairvideo_control = r;
		GameObject stars = Make("stars");
		Add<AudioSource>(stars);
		upgrade_animation_all anim = Add<upgrade_animation_all>(stars);
		anim.star_effect = Engine.Prefab(Make("star"));
		anim.item_position = stars.transform;
		stars.SetActive(true);
		go.SetActive(true);
		AdService.ready = true;
		Engine.Run(0.2f);
		Assert.True(r.watchvideo_button.activeSelf);
		// With the ad ready, the watch button shows and video_amount reads "3".
		Assert.Equal("3", r.video_amount.text);
		button.SendMessage("OnClick");
		Assert.True(Stuff.video_repair_armor);
		// The selection moves to index 0 before Close, yet only index 1 is repaired (50 to 70), so
		// the repair follows the item chosen at click time.
		db.selected_item = "7645875";
		Stuff.armor_bought_check[0] = 87;
		Stuff.armor_store_stock[0] = 50;
		AdService.ready = false;
		AdService.Close();
		Engine.Run(3.5f);
		AdService.ready = true;
		Engine.Run(0.2f);
		Assert.Equal(50f, Stuff.armor_store_stock[0]);
		Assert.Equal(70f, Stuff.armor_store_stock[1]);
		Assert.False(Stuff.vidrepair_armor_complete);
		Assert.NotNull(GameObject.Find("star(Clone)"));
		Assert.Equal(-1, Stuff.animate_star);
	}

	[Fact]
	public void Ad_wrapper_mirrors_readiness_and_shows_nothing_when_not_ready()
	{
		// While AdService is not ready, ShowVideo shows nothing; once ready is set, one step
		// mirrors it into is_videoAd_ready.
		Engine.Step();
		UnityAds_Control.ShowVideo();
		Assert.False(Stuff.ad_showing || AdService.showing);
		AdService.ready = true;
		Engine.Step();
		Assert.True(Stuff.is_videoAd_ready);
	}
}
