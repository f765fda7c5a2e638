/*
 * Does the host's part for the tutorial scene: builds the game objects at the paths that
 * Tutorial_Control finds, with the game's own components and the inspector fields set, then steps
 * the frame loop and plays the player's part: it presses each HUD button once the button and its
 * arrow show, drags the view, lowers the gun's clips as firing would and counts the kills that
 * the gun would score.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialScene
{
	public Tutorial_Control tutorial;
	public GunScript gun;
	public GameObject tank;
	/// <summary>
	/// Stays -1 until the shoot button is first pressed, then holds that game time; clip lowering
	/// and infantry kills both wait on it being 0 or more.
	/// </summary>
	public float fire_started = -1;
	/// <summary>
	/// Stays -1 until aim_pushed is first seen true, then holds that game time, which starts the
	/// sniper kill's 5 s wait.
	/// </summary>
	public float aim_started = -1;

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// A null parent makes a root object, and Application.LoadLevel drops every root object
		// that is not kept, so the whole scene goes when the title screen loads.
		go.transform.parent = parent == null ? null : parent.transform;
		go.SetActive(active);
		return go;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip(name, 2);
	}

	public virtual void Build()
	{
		Make("Barrier_System").AddComponent<barrier_health>();
		GameObject player = Make("Player");
		player.AddComponent<PlayerHealth>();
		// The nesting yields the path "Player/controlfreakA/controlfreakB/Weapon Camera" that
		// player_setup.WeaponLoadout looks up.
		GameObject weaponCamera = Make("Weapon Camera", Make("controlfreakB", Make("controlfreakA", player)));
		weaponCamera.AddComponent<PlayerWeapons>();
		gun = weaponCamera.AddComponent<GunScript>();
		// Children of the weapon camera are shown or hidden by WeaponLoadout according to whether
		// their names are in Stuff.weapons_equipped.
		Make("3454370", weaponCamera, false);
		Make("15143", weaponCamera, false);
		Make("heart", weaponCamera);
		GameObject init = Make("INIT");
		init.AddComponent<player_setup>();
		init.AddComponent<level_INIT>();
		// Created inactive so that the clips are set before the engine wakes music_player on
		// SetActive(true).
		GameObject music = Make("MusicPlayer", null, false);
		music.AddComponent<AudioSource>();
		music_player songs = music.AddComponent<music_player>();
		songs.battle_sounds = Clip("battle_sounds");
		songs.warmap_song = Clip("warmap_song");
		music.SetActive(true);
		GameObject input = Make("InputManager", Make("Manager"));
		Make("MouseX", input).AddComponent<Drag>();
		Make("MouseY", input).AddComponent<Drag>();
		GameObject panel = Make("Panel", Make("Anchor", Make("Camera", Make("NGUI_root"))));
		Make("Subtitle", panel).AddComponent<UILabel>();
		Make("Control_Freak");
		tank = Make("tank");

		GameObject go = Make("Tutorial", null, false);
		go.AddComponent<AudioSource>();
		go.AddComponent<Tutorial_Airstrike>().target = tank;
		tutorial = go.AddComponent<Tutorial_Control>();
		tutorial.gun_script = gun;
		tutorial.loading_label = Make("Loading", panel).AddComponent<UILabel>();
		tutorial.playeranim = Make("player_anim");
		tutorial.playeranim.AddComponent<Animation>();
		tutorial.fade_black = Make("fade_black");
		// Starts fully opaque black.
		tutorial.fade_black.AddComponent<Renderer>().material.color = new Color(0, 0, 0, 1);
		// Sets the fields named field_button and arrow_field by reflection; each object starts
		// hidden, so Press waits for the tutorial to show it. A name with no such public field
		// makes GetField return null and Set throw.
		foreach (string field in new[] { "medkit", "buyammo", "reload", "shoot", "crouch", "aim", "airstrike" })
		{
			Set(field + "_button", Make(field + "_button", panel, false));
			Set("arrow_" + field, Make("arrow_" + field, panel, false));
		}
		tutorial.arrow_drag = Make("arrow_drag", panel, false);
		// Each public AudioClip field gets a 2 s clip named after the field, and each InputItem
		// gets its field name as id, which is never empty, so NGUI_setup_script_Tutorial shows
		// every paired button.
		foreach (System.Reflection.FieldInfo f in typeof(Tutorial_Control).GetFields())
		{
			if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(tutorial, Clip(f.Name));
			}
			else if (f.FieldType == typeof(InputItem))
			{
				f.SetValue(tutorial, new InputItem { id = f.Name });
			}
		}
		NGUI_setup_script_Tutorial controls = Make("NGUI_setup").AddComponent<NGUI_setup_script_Tutorial>();
		// inputs and buttons are paired by index, so these two arrays must keep the same order.
		controls.inputs = new[] { tutorial.input_fire1, tutorial.input_reload, tutorial.input_crouch, tutorial.input_aim };
		controls.buttons = new[] { tutorial.shoot_button, tutorial.reload_button, tutorial.crouch_button, tutorial.aim_button };
		UILabel buyAmmoLabel = Make("buyammo_label", panel).AddComponent<UILabel>();
		tutorial.localize = go.AddComponent<localization_tutorial>();
		tutorial.localize.labels = new[] { buyAmmoLabel };
		tutorial.localize.keys = new[] { "TUTORIAL_BUYAMMO" };
		// Activated last, so Tutorial_Control and its siblings wake with every field already set.
		go.SetActive(true);
	}

	void Set(string field, GameObject value)
	{
		typeof(Tutorial_Control).GetField(field).SetValue(tutorial, value);
	}

	/// <summary>Presses a button once both it and its arrow show; returns whether it did.</summary>
	static bool Press(GameObject button, GameObject arrow, bool pushed)
	{
		// Latches: once pushed is true it stays true.
		return pushed || (button.activeSelf && arrow.activeSelf);
	}

	/// <summary>Steps until "title_screen" is loaded (at most 300 s), handing each new subtitle on.</summary>
	public virtual void Play(Action<string> subtitle)
	{
		// Time.time is scaled game time; at timeScale 1 and 0.05 s frames the 300 s cap is 6000
		// steps.
		while (Application.loadedLevelName != "title_screen" && Time.time < 300)
		{
			Step();
			if (Stuff.new_subtitle)
			{
				// Lowered here after each Step, so each subtitle change is handed on once.
				Stuff.new_subtitle = false;
				subtitle(tutorial.subtitle.text);
			}
		}
	}

	/// <summary>One frame of the player's part, then one frame of the engine.</summary>
	public virtual void Step()
	{
		Tutorial_Control t = tutorial;
		t.medkit_pushed = Press(t.medkit_button, t.arrow_medkit, t.medkit_pushed);
		t.buyammo_pushed = Press(t.buyammo_button, t.arrow_buyammo, t.buyammo_pushed);
		t.reload_pushed = Press(t.reload_button, t.arrow_reload, t.reload_pushed);
		t.crouch_pushed = Press(t.crouch_button, t.arrow_crouch, t.crouch_pushed);
		t.aim_pushed = Press(t.aim_button, t.arrow_aim, t.aim_pushed);
		t.airstrike_pushed = Press(t.airstrike_button, t.arrow_airstrike, t.airstrike_pushed);
		if (t.arrow_drag.activeSelf && t.controlfreak.activeSelf)
		{
			// Stands for the player's drag: a 5 degree yaw while the drag arrow and the controls
			// show.
			t.player_transform.transform.localEulerAngles = new Vector3(0, 5, 0);
		}
		if (!t.firebutton_pushed && Press(t.shoot_button, t.arrow_shoot, false))
		{
			t.firebutton_pushed = true;
			fire_started = Time.time;
		}
		// With clips starting at 20, the clip drops when elapsed time exceeds 20 - clips: 20 at >0
		// s, 19 at >1 s, up to 16 at >4 s, then it stops at 15.
		if (fire_started >= 0 && gun.clips > 15 && Time.time - fire_started > 20 - gun.clips)
		{
			gun.clips--;
		}
		// While infantry_go holds, the first kill counts after 2 s of firing and the second after
		// 4 s, then it stops at 2.
		if (t.infantry_go && fire_started >= 0 && Stuff.level_infantry_kills < 2 && Time.time - fire_started > 2 * (Stuff.level_infantry_kills + 1))
		{
			Stuff.level_infantry_kills++;
		}
		if (t.aim_pushed && aim_started < 0)
		{
			aim_started = Time.time;
		}
		if (t.sniper_go && aim_started >= 0 && Stuff.level_sniper_kills == 0 && Time.time - aim_started > 5)
		{
			Stuff.level_sniper_kills = 1;
		}
		// The player's part runs first, so this frame's Update sees the presses.
		Engine.Step(0.05f);
	}
}
