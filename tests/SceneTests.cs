/*
 * Scene setup and persistence tests: spawn points, surviving a level load, loaders, music, menus,
 * timers, tips and small helpers.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the Scene base constructor runs first every time
/// and restores the Stuff and TagMan statics, with arrays cloned, before any writes below.
/// </summary>
public class SceneTests : Scene
{
	[Fact]
	public void Spawn_points_are_handed_to_the_six_spawners()
	{
		// The spawner components go on an active object and wake at once, while points is made
		// inactive and switched on only after its four children and spawnpoints_setup are in
		// place.
		GameObject spawner = Make("_SuperSpawner", null, true);
		InfantrySpawner_script infantry = Add<InfantrySpawner_script>(spawner);
		DefendSpawner_script defend = Add<DefendSpawner_script>(spawner);
		Add<AircraftSpawner_script>(spawner);
		Add<VehicleSpawner_script>(spawner);
		Add<SniperSpawner_script>(spawner);
		Add<MechSpawner_script>(spawner);
		GameObject points = Make("points");
		foreach (string n in new[] { "infantry_spawn_1", "infantry_spawn_2", "infantry_spawn_3", "defend_spawn_1" })
		{
			Make(n, points, true);
		}
		Add<spawnpoints_setup>(points);
		points.SetActive(true);
		Engine.Step();
		// The expected slots: infantry_spawn_3 lands at index 2 of the infantry array, and
		// defend_spawn_1 at index 1 of the defend array.
		Assert.Equal("infantry_spawn_3", infantry.spawn_point[2].gameObject.name);
		Assert.Equal("defend_spawn_1", defend.spawn_point[1].gameObject.name);
	}

	[Fact]
	public void Kept_objects_survive_a_level_load_and_the_preloader_moves_on()
	{
		Add<spawner_global>(Make("_SuperSpawner", null, true));
		Add<dont_destroy>(Make("kept", null, true));
		Make("other", null, true);
		Engine.Step();
		// After this load, the test expects only the objects carrying spawner_global and
		// dont_destroy to remain; the plain "other" object is gone.
		Application.LoadLevel("war_map");
		Assert.NotNull(GameObject.Find("_SuperSpawner"));
		Assert.NotNull(GameObject.Find("kept"));
		Assert.Null(GameObject.Find("other"));
		// Two steps pass, after which the kept spawner object is expected to be removed and
		// mission_loader to be the loaded level.
		Add<mission_preloader>(Make("preloader", null, true));
		Engine.Step();
		Engine.Step();
		Assert.Null(GameObject.Find("_SuperSpawner"));
		Assert.Equal("mission_loader", Application.loadedLevelName);
		Stuff.location = "alley";
		Add<mission_loader_script>(Make("loader", null, true));
		// With location "alley", the loader stays on mission_loader at 4.9 seconds and reaches
		// level_alley_A by 5.1 seconds, so its delay falls between those two times.
		Engine.Run(4.9f);
		Assert.Equal("mission_loader", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("level_alley_A", Application.loadedLevelName);
	}

	[Fact]
	public void Music_reads_the_saved_volume_and_fades_out_on_mission_complete()
	{
		PlayerPrefs.SetInt("volume_music_INT", 1);
		// Made inactive so the two clips and music_off are attached before the player wakes and
		// reads the saved volume 1 into Stuff.volume_music.
		GameObject go = Make("MusicPlayer");
		AudioSource audio = Add<AudioSource>(go);
		music_player music = Add<music_player>(go);
		music.battle_sounds = new AudioClip("battle", 10);
		music.warmap_song = new AudioClip("warmap", 10);
		Add<music_off>(go);
		go.SetActive(true);
		Engine.Step();
		Assert.Equal(1f, Stuff.volume_music);
		Assert.Same(music.battle_sounds, audio.clip);
		Assert.True(audio.isPlaying);
		// On the title screen, with the tutorial done and the source stopped, the warmap song is
		// expected to be the clip within half a second.
		Application.LoadLevel("title_screen");
		Stuff.tutorial_complete = true;
		audio.Stop();
		Engine.Run(0.5f);
		Assert.Same(music.warmap_song, audio.clip);
		Stuff.mission_complete = true;
		// Volume must reach exactly 0 within 1.2 seconds of mission_complete being set.
		Engine.Run(1.2f);
		Assert.Equal(0f, audio.volume);
	}

	[Fact]
	public void Restore_rechecks_locations_and_refreshes_stats()
	{
		GameObject locations = Make("locations", null, true);
		GameObject go = Make("recheck");
		recheck_locations_afterRestore recheck = Add<recheck_locations_afterRestore>(go);
		recheck.locations = locations;
		recheck.stats = Add<stat_updater>(go);
		// money_label and gold_label share one UILabel; only level_label is checked.
		recheck.stats.money_label = Add<UILabel>(go);
		recheck.stats.gold_label = recheck.stats.money_label;
		recheck.stats.level_label = Add<UILabel>(Make("level", null, true));
		go.SetActive(true);
		Stuff.player_level = 7;
		// The flag set before the step starts the recheck; afterwards it is expected to be cleared
		// and the level label to read "7".
		Stuff.recheck_locations = true;
		Engine.Step();
		Assert.False(Stuff.recheck_locations);
		Assert.Equal("7", recheck.stats.level_label.text);
		// The first money slot is raised before the signs object wakes, and the sign is expected
		// off with no engine step, so the check happens on activation; all four sign fields point
		// at one object.
		Stuff.mg_player_array[0] = 50000;
		GameObject signs = Make("signs");
		turn_off_locked_sign t = Add<turn_off_locked_sign>(signs);
		t.sign1 = t.sign2 = t.sign3 = t.sign4 = Make("sign", null, true);
		signs.SetActive(true);
		Assert.False(t.sign1.activeSelf);
	}

	[Fact]
	public void Mission_entries_hide_as_their_slots_empty()
	{
		Stuff.missions_loaded = true;
		// Slots 2 and 49 read "none", so mission_3 and mission_50 hide; mission_8 matches slot 7
		// and stays shown until that slot is set to "none".
		for (int i = 0; i < 50; i++)
		{
			Stuff.location_03_missions[i] = i == 2 || i == 49 ? "none" : "open";
		}
		GameObject log = MakePath("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_missionlog/ruined_city");
		GameObject[] hidden = { Make("mission_3", log, true), Make("mission_8", log, true), Make("mission_50", log, true) };
		GameObject shown = Make("mission_4", log, true);
		Add<read_mission_status>(Make("reader", null, true));
		// The first check comes after a quarter second; after slot 7 changes, one step is enough
		// for the refresh.
		Engine.Run(0.25f);
		Assert.False(hidden[0].activeSelf);
		Assert.True(hidden[1].activeSelf);
		Stuff.location_03_missions[7] = "none";
		Engine.Step();
		Assert.All(hidden, go => Assert.False(go.activeSelf));
		Assert.True(shown.activeSelf);
	}

	[Fact]
	public void Gui_camera_size_follows_the_screen_shape()
	{
		// ipad_detector_ingame gets no reference yet is expected to size this camera, while the
		// warmap detector is handed gui_cam; 1136x640 gives size 1 and 1024x768 gives 1.24.
		Camera cam = Add<Camera>(MakePath("NGUI_root/Camera"));
		Screen.width = 1136;
		Screen.height = 640;
		Add<ipad_detector_ingame>(Make("detector", null, true));
		Engine.Step();
		Assert.Equal(1f, cam.orthographicSize);
		Screen.width = 1024;
		Screen.height = 768;
		ipad_detector_warmap warmap = Add<ipad_detector_warmap>(Make("warmap"));
		warmap.gui_cam = cam;
		warmap.gameObject.SetActive(true);
		Engine.Step();
		Assert.Equal(1.24f, cam.orthographicSize);
	}

	[Fact]
	public void Escape_pauses_and_unpauses()
	{
		// menu_keys gets no reference to the pause button at this path; one step wakes both, then
		// each Escape press toggles pause, and pausing sets timeScale to 0.
		Add<button_pause>(MakePath("NGUI_root/Camera/Anchor/Panel/Button_pause"));
		Add<menu_keys>(Make("keys", null, true));
		Engine.Step();
		Input.Press(KeyCode.Escape);
		Engine.Step();
		Assert.True(Stuff.paused);
		Assert.Equal(0f, Time.timeScale);
		Input.Press(KeyCode.Escape);
		Engine.Step();
		Assert.False(Stuff.paused);
	}

	[Fact]
	public void Timed_mission_counts_down_freezes_on_death_and_pause_and_times_up()
	{
		level_INIT init = Add<level_INIT>(Make("INIT", null, true));
		Add<spawner_global>(Make("_SuperSpawner", null, true)).ready = true;
		PlayerHealth player = Add<PlayerHealth>(Make("Player", null, true));
		Add<UILabel>(MakePath("NGUI_root/Camera/Anchor/Panel/Subtitle"));
		// Mission type "TIME" with Stuff.time 10 starts the countdown; three seconds in, the label
		// shows 8 with two spaces after the colon.
		Stuff.mission_type = "TIME";
		Stuff.time = 10;
		timer t = Add<timer>(Make("Timer", null, true));
		UILabel label = Add<UILabel>(Make("reader"));
		Add<timer_reader>(label.gameObject);
		label.gameObject.SetActive(true);
		Engine.Run(3);
		Assert.Equal(":  8s", label.text);
		// Health 0, and then pause, each hold time_remaining at 8 for three seconds; once
		// unpaused, 10 seconds covers the rest and level_INIT.times_up is set.
		player.health = 0;
		Engine.Run(3);
		Assert.Equal(8, t.time_remaining);
		player.health = 100;
		Stuff.paused = true;
		Engine.Run(3);
		Assert.Equal(8, t.time_remaining);
		Stuff.paused = false;
		Engine.Run(10);
		Assert.True(init.times_up);
	}

	[Fact]
	public void Tip_comes_from_the_drawn_tier()
	{
		UILabel label = Add<UILabel>(Make("tip"));
		tip_selector tip = Add<tip_selector>(label.gameObject);
		label.gameObject.SetActive(true);
		Engine.Step();
		// tier_selection 0 means low_tips, any other value high_tips.
		Assert.Contains(label.text, tip.tier_selection == 0 ? tip.low_tips : tip.high_tips);
		Assert.StartsWith("Tip:", label.text);
	}

	[Fact]
	public void Small_helpers_query_tapjoy_hold_the_player_and_remove_flashes()
	{
		Stuff.can_check_tappoints = true;
		// CheckTapjoy is called directly, with no step, and with can_check_tappoints set it is
		// expected to set tapjoy_queried.
		Add<tapjoy_invokecheck_JS>(Make("tapjoy", null, true)).CheckTapjoy();
		Assert.True(Stuff.tapjoy_queried);
		GameObject player = Make("Player", null, true);
		player_position_check hold = Add<player_position_check>(Make("hold", null, true));
		hold.position_check = new Vector3(1, 2, 3);
		Engine.Step();
		Assert.Equal(new Vector3(1, 2, 3), player.transform.position);
		GameObject flash = Make("flash", null, true);
		Add<muzzleflash_destroy>(flash);
		// Unity objects convert to false once destroyed: the flash lasts past 0.9 s and is gone by
		// 1.1 s, while under pause a new one is gone within 0.1 s.
		Engine.Run(0.9f);
		Assert.True(flash);
		Engine.Run(0.2f);
		Assert.False(flash);
		Stuff.paused = true;
		GameObject paused = Make("paused", null, true);
		Add<muzzleflash_destroy>(paused);
		Engine.Run(0.1f);
		Assert.False(paused);
	}
}
