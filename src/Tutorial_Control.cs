/*
 * Runs the tutorial as a chain of timed coroutines driven by checks made every frame. Start clears
 * the input bindings, hides the touch controls and launches Step_005, whose fade and get-up
 * animation lead through Step_010 to Step_020. From there Update polls the button flags, camera
 * yaw, ammo and the kill counters in Stuff. Each condition fires once, guarded by a Step_*_end
 * flag or by raising its counter past the trigger value, and starts the next step. A step plays a
 * voice clip with its localized subtitle, shows an arrow and a button, and binds the matching
 * input. The last step brings the music back, marks the tutorial complete and loads the title
 * screen.
 */
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class Tutorial_Control : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set true once the first full pass of Update has run.
	/// </summary>
	public bool reached_bottom_of_update;
	/// <summary>
	/// Step_040, Step_080 and Step_100 set these three flags in turn, and nothing in this class
	/// clears them.
	/// </summary>
	public bool infantry_go;
	public bool sniper_go;
	public bool tank_go;
	public barrier_health barrier;
	public PlayerHealth player;
	public UnityEngine.GameObject playeranim;
	public UnityEngine.GameObject fade_black;
	public UnityEngine.GameObject music_player;
	public UnityEngine.GameObject player_transform;
	public PlayerWeapons player_weapons;
	public player_setup playersetup;
	public NGUI_setup_script_Tutorial ngui_setup;
	public GunScript gun_script;
	public Tutorial_Airstrike tutorial_airstrike;
	public UILabel loading_label;
	public UnityEngine.GameObject medkit_button;
	public UnityEngine.GameObject buyammo_button;
	public UnityEngine.GameObject reload_button;
	public UnityEngine.GameObject shoot_button;
	public UnityEngine.GameObject crouch_button;
	public UnityEngine.GameObject aim_button;
	public UnityEngine.GameObject airstrike_button;
	public UnityEngine.GameObject arrow_medkit;
	public UnityEngine.GameObject arrow_drag;
	public UnityEngine.GameObject arrow_buyammo;
	public UnityEngine.GameObject arrow_reload;
	public UnityEngine.GameObject arrow_shoot;
	public UnityEngine.GameObject arrow_crouch;
	public UnityEngine.GameObject arrow_aim;
	public UnityEngine.GameObject arrow_airstrike;
	/// <summary>
	/// Makes sure the health drop to 20 happens once, so the medkit's later restore to 100 is not
	/// undone.
	/// </summary>
	public bool set_health;
	/// <summary>
	/// Step progress flags. This class never sets the *_pushed flags; Update polls them and handles
	/// each one once, gated by the matching Step_*_end flag.
	/// </summary>
	public bool Step_020_start;
	public bool Step_020_end;
	public bool medkit_pushed;
	public bool Step_030_start;
	public bool Step_030_end;
	public bool firebutton_pushed;
	public bool Step_040_end;
	public bool Step_050_start;
	public bool Step_050_end;
	public bool buyammo_pushed;
	public bool Step_060_end;
	public bool Step_070_start;
	public bool reload_pushed;
	public bool Step_070_end;
	public bool Step_080_start;
	public bool crouch_pushed;
	public bool Step_080_end;
	public bool aim_pushed;
	public bool Step_090_end;
	public bool airstrike_pushed;
	public bool Step_100_end;
	public bool stop_music;
	public UnityEngine.AudioClip A_getup;
	public UnityEngine.AudioClip B_enemy;
	public UnityEngine.AudioClip C_medkit;
	public UnityEngine.AudioClip D_enemyhostiles;
	public UnityEngine.AudioClip E_dragscreen;
	public UnityEngine.AudioClip F_nicework;
	public UnityEngine.AudioClip G_alertenemy;
	public UnityEngine.AudioClip H_shootbutton;
	public UnityEngine.AudioClip I_shortbursts;
	public UnityEngine.AudioClip J_buyammo;
	public UnityEngine.AudioClip K_reload;
	public UnityEngine.AudioClip L_goodkill;
	public UnityEngine.AudioClip M_sniper;
	public UnityEngine.AudioClip N_crouch;
	public UnityEngine.AudioClip O_barrier;
	public UnityEngine.AudioClip P_aim;
	public UnityEngine.AudioClip P2_takeoutsniper;
	public UnityEngine.AudioClip Q_sniperdown;
	public UnityEngine.AudioClip R_enemeytank;
	public UnityEngine.AudioClip S_dodamage;
	public UnityEngine.AudioClip T_airstrike;
	public UnityEngine.AudioClip U_allclear;
	public UnityEngine.AudioClip V_goodjob;
	public UnityEngine.AudioClip bombsaway;
	/// <summary>
	/// Start empties every id so the inputs are unbound at first; Step_040, Step_080 and Step_090
	/// then fill in Fire1, Reload, Crouch and Aim as each control is taught.
	/// </summary>
	public InputItem input_mouse_x;
	public InputItem input_mouse_y;
	public InputItem input_crouch;
	public InputItem input_fire1;
	public InputItem input_aim;
	public InputItem input_reload;
	public InputItem input_switchweapon;
	public Drag mousex;
	public Drag mousey;
	public UILabel subtitle;
	public localization_tutorial localize;
	public UnityEngine.GameObject controlfreak;

	/// <summary>
	/// Sets the mission globals in Stuff, then finds scene objects by hierarchy path. Each path
	/// must exist, because a missing object makes Find return null and the chained GetComponent
	/// call throws. This runs before Start, so controlfreak is already assigned when Start disables
	/// it.
	/// </summary>
	public virtual void Awake()
	{
		Stuff.location = "ruined_city";
		Stuff.mission_type = "TUTORIAL";
		Stuff.infantry_onscreen = 2;
		Stuff.snipers_onscreen = 1;
		Stuff.vehicles_onscreen = 1;
		Stuff.aircraft_onscreen = 0;
		Stuff.total_enemies = 5;
		barrier = (barrier_health)UnityEngine.GameObject.Find("Barrier_System").GetComponent(typeof(barrier_health));
		player = (PlayerHealth)UnityEngine.GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		player_transform = UnityEngine.GameObject.Find("Player/controlfreakA");
		player_weapons = (PlayerWeapons)UnityEngine.GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		playersetup = (player_setup)UnityEngine.GameObject.Find("INIT").GetComponent(typeof(player_setup));
		ngui_setup = (NGUI_setup_script_Tutorial)UnityEngine.GameObject.Find("NGUI_setup").GetComponent(typeof(NGUI_setup_script_Tutorial));
		tutorial_airstrike = (Tutorial_Airstrike)GetComponent(typeof(Tutorial_Airstrike));
		music_player = UnityEngine.GameObject.Find("MusicPlayer");
		mousex = (Drag)UnityEngine.GameObject.Find("Manager/InputManager/MouseX").GetComponent(typeof(Drag));
		mousey = (Drag)UnityEngine.GameObject.Find("Manager/InputManager/MouseY").GetComponent(typeof(Drag));
		subtitle = (UILabel)UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel));
		controlfreak = UnityEngine.GameObject.Find("Control_Freak");
	}

	public virtual void Start()
	{
		// Hides the Control Freak touch layer until Step_030 turns it back on for the drag lesson.
		controlfreak.SetActive(false);
		input_mouse_x.id = string.Empty;
		input_mouse_y.id = string.Empty;
		input_crouch.id = string.Empty;
		input_fire1.id = string.Empty;
		input_aim.id = string.Empty;
		input_reload.id = string.Empty;
		input_switchweapon.id = string.Empty;
		// The step chain and the music fade run in parallel: the music starts fading at 5 s, while
		// the first voice line plays at about 5.5 s.
		StartCoroutine_Auto(Step_005());
		StartCoroutine_Auto(FadeSounds());
	}

	public virtual void Update()
	{
		// Health is cut to 20 on the first frame it reads 100, so the medkit lesson has damage to
		// heal.
		if (!set_health && player.health == 100)
		{
			player.health = 20;
			set_health = true;
		}
		// The barrier health is forced back to 155 every frame, and below that the player's health
		// is never allowed to drop under 20, so neither can be lost during the tutorial.
		if (barrier.health != 155)
		{
			barrier.health = 155;
		}
		if (player.health < 20)
		{
			player.health = 20;
		}
		// The medkit restores full health, and the next step starts only on the first frame the
		// flag is seen.
		if (medkit_pushed && !Step_020_end)
		{
			Step_020_end = true;
			player.health = 100;
			arrow_medkit.SetActive(false);
			StartCoroutine_Auto(Step_030());
		}
		// Unity reports localEulerAngles in the range 0 to 360, so a drag right of about 3 degrees
		// reads near 3, and a drag left reads near 357. Either way the y > 2 test passes and the
		// look lesson ends once.
		if (Step_030_start && (player_transform.transform.localEulerAngles.y > 2 || player_transform.transform.localEulerAngles.y < -2))
		{
			Step_030_start = false;
			StartCoroutine_Auto(Step_040());
		}
		if (firebutton_pushed && !Step_040_end)
		{
			Step_040_end = true;
			arrow_shoot.SetActive(false);
			Step_050_start = true;
		}
		// Advances once the player has fired enough to drop clips below 20, or has already killed
		// both infantry, whichever comes first.
		if (Step_050_start && !Step_050_end && (gun_script.clips < 20 || Stuff.level_infantry_kills == 2))
		{
			Step_050_end = true;
			StartCoroutine_Auto(Step_060());
		}
		// Raising the counter to 3 stops this branch from firing again. A value of 3 is also part
		// of what Step_080 waits for below.
		if (Stuff.level_infantry_kills == 2 && Step_050_end)
		{
			Stuff.level_infantry_kills = 3;
			StartCoroutine_Auto(Step_065());
		}
		if (buyammo_pushed && !Step_060_end)
		{
			Step_060_end = true;
			arrow_buyammo.SetActive(false);
			StartCoroutine_Auto(Step_070());
		}
		// Reloading during Step_070 hides the arrow and clears Step_070_start. The next check
		// closes the step even if reload was pressed before Step_070 began.
		if (reload_pushed && Step_070_start)
		{
			arrow_reload.SetActive(false);
			Step_070_start = false;
		}
		if (reload_pushed && !Step_070_end)
		{
			Step_070_end = true;
			arrow_reload.SetActive(false);
		}
		// The sniper lesson needs both the reload step done and the infantry counter at 3, which
		// is set either by the branch above or at the end of Step_060.
		if (Step_070_end && Stuff.level_infantry_kills == 3 && !Step_080_start)
		{
			Step_080_start = true;
			StartCoroutine_Auto(Step_080());
		}
		if (crouch_pushed && !Step_080_end)
		{
			Step_080_end = true;
			arrow_crouch.SetActive(false);
			StartCoroutine_Auto(Step_090());
		}
		if (aim_pushed && !Step_090_end)
		{
			Step_090_end = true;
			arrow_aim.SetActive(false);
			StartCoroutine_Auto(Step_095());
		}
		// Bumping the counter from 1 to 2 makes the sniper kill start Step_100 just once. The
		// vehicle counter below is handled the same way for Step_120.
		if (Stuff.level_sniper_kills == 1)
		{
			Stuff.level_sniper_kills = 2;
			StartCoroutine_Auto(Step_100());
		}
		if (airstrike_pushed && !Step_100_end)
		{
			Step_100_end = true;
			arrow_airstrike.SetActive(false);
			StartCoroutine_Auto(Step_110());
		}
		if (Stuff.level_vehicle_kills == 1)
		{
			Stuff.level_vehicle_kills = 2;
			StartCoroutine_Auto(Step_120());
		}
		if (!reached_bottom_of_update)
		{
			reached_bottom_of_update = true;
		}
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_005()
	{
		// The fade starts 1 s in and has its own 1 s delay, so the overlay goes from 2 s to 5 s.
		// Step_010 waits 4.5 s after 1 s, about 5.5 s, so the overlay is destroyed only after it
		// has fully faded.
		yield return new UnityEngine.WaitForSeconds(1);
		playeranim.animation.Play("get_up_start");
		iTween.FadeTo(fade_black, iTween.Hash("alpha", 0, "time", 3, "delay", 1, "easetype", iTween.EaseType.easeInOutSine));
		StartCoroutine_Auto(Step_010());
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_010()
	{
		// Each voice line sets the clip and the localized subtitle, raises Stuff.new_subtitle and
		// then plays. The fixed waits between lines pace the dialogue.
		yield return new UnityEngine.WaitForSeconds(4.5f);
		UnityEngine.Object.Destroy(fade_black);
		audio.volume = 1;
		audio.clip = A_getup;
		subtitle.text = Language.Get("TUTORIAL_GETUP");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(2);
		playeranim.animation.Play("get_up");
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = B_enemy;
		subtitle.text = Language.Get("TUTORIAL_ENEMYARTILLERY");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(5.6f);
		// Called directly, not as a coroutine, because Step_020 has no waits. It ends by showing
		// the medkit button, and the press is picked up by Update.
		Step_020();
	}

	public virtual void Step_020()
	{
		audio.clip = C_medkit;
		subtitle.text = Language.Get("TUTORIAL_MEDKIT");
		Stuff.new_subtitle = true;
		audio.Play();
		arrow_medkit.SetActive(true);
		medkit_button.SetActive(true);
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_030()
	{
		yield return new UnityEngine.WaitForSeconds(0.8f);
		audio.clip = D_enemyhostiles;
		subtitle.text = Language.Get("TUTORIAL_ENEMYHOSTILES");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(4.5f);
		arrow_drag.SetActive(true);
		audio.clip = E_dragscreen;
		subtitle.text = Language.Get("TUTORIAL_DRAGSCREEN");
		Stuff.new_subtitle = true;
		audio.Play();
		// Touch input comes back only now, and Step_030_start lets Update begin watching the
		// camera yaw.
		controlfreak.SetActive(true);
		Step_030_start = true;
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_040()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		arrow_drag.SetActive(false);
		audio.clip = F_nicework;
		subtitle.text = Language.Get("TUTORIAL_NICEWORK");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(1.4f);
		audio.clip = G_alertenemy;
		subtitle.text = Language.Get("TUTORIAL_ALERTSOLDIERS");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(2);
		// Sets the flag that releases the infantry, 2 s after the alert line and 2 s before the
		// shoot prompt.
		infantry_go = true;
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = H_shootbutton;
		subtitle.text = Language.Get("TUTORIAL_SHOOT");
		Stuff.new_subtitle = true;
		audio.Play();
		// Moves the reload button to local y = -60 and keeps the other axes.
		UnityEngine.Vector3 localPosition = reload_button.transform.localPosition;
		localPosition.y = -60;
		reload_button.transform.localPosition = localPosition;
		// Both loadout slots get the same weapon id before WeaponLoadout rebuilds the player's
		// weapons.
		Stuff.weapons_equipped[0] = "3454370";
		Stuff.weapons_equipped[1] = "3454370";
		playersetup.WeaponLoadout();
		arrow_shoot.SetActive(true);
		shoot_button.SetActive(true);
		// Binds fire and reload, then runs ngui_setup.SetupControls again. Step_080 and Step_090
		// repeat that call after binding their own inputs.
		input_fire1.id = "Fire1";
		input_reload.id = "Reload";
		StartCoroutine_Auto(ngui_setup.SetupControls());
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = I_shortbursts;
		subtitle.text = Language.Get("TUTORIAL_SHORTBURST");
		Stuff.new_subtitle = true;
		audio.Play();
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_060()
	{
		// Takes the branch chosen at launch. If both infantry are already dead, it praises the
		// kill first and later sets the counter to 3 itself. If they are not, it goes straight to
		// the buy-ammo prompt.
		if (Stuff.level_infantry_kills == 2)
		{
			yield return new UnityEngine.WaitForSeconds(0.5f);
			audio.clip = L_goodkill;
			subtitle.text = Language.Get("TUTORIAL_GOODKILL");
			Stuff.new_subtitle = true;
			audio.Play();
			yield return new UnityEngine.WaitForSeconds(1.5f);
			arrow_buyammo.SetActive(true);
			buyammo_button.SetActive(true);
			// localize.RefreshLanguage is called only on this branch, after the buy-ammo button
			// has been activated.
			localize.RefreshLanguage();
			audio.clip = J_buyammo;
			subtitle.text = Language.Get("TUTORIAL_BUYAMMO");
			Stuff.new_subtitle = true;
			audio.Play();
			Stuff.level_infantry_kills = 3;
		}
		else
		{
			arrow_buyammo.SetActive(true);
			buyammo_button.SetActive(true);
			audio.clip = J_buyammo;
			subtitle.text = Language.Get("TUTORIAL_BUYAMMO");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_065()
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
		// Plays the good-kill line only if no other clip is playing 0.5 s after the second
		// infantry kill, so it doesn't cut off a line already playing.
		if (!audio.isPlaying)
		{
			audio.clip = L_goodkill;
			subtitle.text = Language.Get("TUTORIAL_GOODKILL");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_070()
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
		arrow_reload.SetActive(true);
		// Lets Update clear the reload arrow when reload is pressed during this step.
		Step_070_start = true;
		audio.clip = K_reload;
		subtitle.text = Language.Get("TUTORIAL_RELOAD");
		Stuff.new_subtitle = true;
		audio.Play();
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_080()
	{
		yield return new UnityEngine.WaitForSeconds(0.2f);
		// Releases the sniper 0.2 s in. The sniper and crouch lines follow 2 s apart, and then the
		// crouch control is shown and bound.
		sniper_go = true;
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = M_sniper;
		subtitle.text = Language.Get("TUTORIAL_SNIPER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = N_crouch;
		subtitle.text = Language.Get("TUTORIAL_CROUCH");
		Stuff.new_subtitle = true;
		audio.Play();
		arrow_crouch.SetActive(true);
		crouch_button.SetActive(true);
		input_crouch.id = "Crouch";
		StartCoroutine_Auto(ngui_setup.SetupControls());
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_090()
	{
		// Starts after crouch is pressed. The barrier line plays after 1 s, and the aim prompt and
		// Aim binding follow 3.5 s later.
		yield return new UnityEngine.WaitForSeconds(1);
		audio.clip = O_barrier;
		subtitle.text = Language.Get("TUTORIAL_BARRIER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(3.5f);
		audio.clip = P_aim;
		subtitle.text = Language.Get("TUTORIAL_AIM");
		Stuff.new_subtitle = true;
		audio.Play();
		arrow_aim.SetActive(true);
		aim_button.SetActive(true);
		input_aim.id = "Aim";
		StartCoroutine_Auto(ngui_setup.SetupControls());
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_095()
	{
		// If the sniper is still alive 4 s after aiming, a reminder line plays. If the kill came
		// first, Step_100 has already taken over the dialogue.
		yield return new UnityEngine.WaitForSeconds(4);
		if (Stuff.level_sniper_kills == 0)
		{
			audio.clip = P2_takeoutsniper;
			subtitle.text = Language.Get("TUTORIAL_TAKEOUTSNIPER");
			Stuff.new_subtitle = true;
			audio.Play();
		}
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_100()
	{
		// Waits of 0.6, 2.3, 6 and 3 s put the air strike button on screen about 11.9 s after the
		// sniper kill. The tank is released at about 2.9 s.
		yield return new UnityEngine.WaitForSeconds(0.6f);
		audio.clip = Q_sniperdown;
		subtitle.text = Language.Get("TUTORIAL_SNIPERDOWN");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(2.3f);
		audio.clip = R_enemeytank;
		subtitle.text = Language.Get("TUTORIAL_TANK");
		Stuff.new_subtitle = true;
		audio.Play();
		tank_go = true;
		yield return new UnityEngine.WaitForSeconds(6);
		audio.clip = S_dodamage;
		subtitle.text = Language.Get("TUTORIAL_DODAMGE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(3);
		audio.clip = T_airstrike;
		subtitle.text = Language.Get("TUTORIAL_AIRSTRIKE");
		Stuff.new_subtitle = true;
		audio.Play();
		arrow_airstrike.SetActive(true);
		airstrike_button.SetActive(true);
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_110()
	{
		// The bombs-away line plays at once, and the air strike is set off one second later
		// through tutorial_airstrike.
		audio.clip = bombsaway;
		subtitle.text = Language.Get("SUBTITLE_BOMBERS_BOMBSAWAY");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(1);
		tutorial_airstrike.airstrike = true;
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator Step_120()
	{
		// After the tank kill it waits 3 s for the all-clear line, then stops the music and runs
		// iTween.AudioTo with volume 1, pitch 1 over 0.3 s.
		stop_music = true;
		yield return new UnityEngine.WaitForSeconds(3);
		audio.clip = U_allclear;
		subtitle.text = Language.Get("TUTORIAL_ALLCLEAR");
		Stuff.new_subtitle = true;
		audio.Play();
		music_player.audio.Stop();
		iTween.AudioTo(music_player, 1f, 1f, 0.3f);
		// Stuff.tutorial_complete is set before the title screen loads. Roughly 5.5 s later the
		// loading text is shown, slot 1 gets a different weapon id, and the scene changes.
		Stuff.tutorial_complete = true;
		yield return new UnityEngine.WaitForSeconds(1.5f);
		audio.clip = V_goodjob;
		subtitle.text = Language.Get("TUTORIAL_GOODJOBBASE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new UnityEngine.WaitForSeconds(4);
		loading_label.text = Language.Get("LOAD_SCREEN_LOADING");
		Stuff.weapons_equipped[1] = "15143";
		UnityEngine.Application.LoadLevel("title_screen");
	}

	[System.Diagnostics.DebuggerHidden]
	public virtual IEnumerator FadeSounds()
	{
		// Waits 5 s, then fades the music volume from its current level to 0 over 5 s with the
		// pitch held at 1.
		yield return new UnityEngine.WaitForSeconds(5);
		iTween.AudioTo(music_player, 0f, 1f, 5f);
	}

	public virtual void Main()
	{
	}
}
