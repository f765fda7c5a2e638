/*
 * Enemy tests: guns firing on their cooldowns and holding fire, shells, sprites, paths and
 * per-frame effects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// heart is the aim point that the tank and sprite tests point scripts at, and bullet is the prefab
/// transform every gun here is given to clone; Shots counts the clones fired since its last call.
/// </summary>
public class EnemyTests : Scene
{
	GameObject heart;
	Transform bullet;

	public EnemyTests()
	{
		// The Player is made first so that the Find on the next line can give MakePath its parent;
		// the cam_animnode looked up by full path in the tank shell test hangs under this chain.
		Add<PlayerHealth>(Make("Player", null, true));
		GameObject cam = MakePath("controlfreakA/controlfreakB/Weapon Camera", GameObject.Find("Player"));
		heart = Make("heart", cam, true);
		// Placed 50 units along +z from the origin, where the test enemies stand.
		heart.transform.position = new Vector3(0, 0, 50);
		Add<Animation>(Make("cam_animnode", cam, true));
		GameObject b = Make("bullet");
		Add<Rigidbody>(b);
		// Clones made from this prefab by Instantiate get the name bullet(Clone), which is what
		// Shots and the velocity checks search for.
		bullet = Engine.Prefab(b).transform;
	}

	/// <summary>
	/// Each bullet found is renamed counted, so the next Find moves on to another clone and a later
	/// call sees only newer shots; with three clones the loop runs three times and returns 3, and
	/// an immediate second call returns 0. Find returns only active objects, so inactive clones are
	/// not counted. Tests call Shots once, ignoring the result, to discard shots already fired
	/// before a window they measure.
	/// </summary>
	int Shots()
	{
		int n = 0;
		for (GameObject go; (go = GameObject.Find("bullet(Clone)")) != null; n++)
		{
			go.name = "counted";
		}
		return n;
	}

	/// <summary>An inactive gun object, ready for its gun script, held by an attacking soldier.</summary>
	GameObject Gunman(out Brain brain)
	{
		GameObject enemy = Make("badguy", null, true);
		Add<CharacterController>(enemy);
		brain = Add<Brain>(enemy);
		brain.current_mode = aiStates.Attacking;
		GameObject gun = Make("gun", enemy);
		Add<AudioSource>(gun);
		// These children are made active under the still inactive gun, so they become active in
		// hierarchy as soon as the gun is switched on.
		Make("shoot_from", gun, true);
		Make("muzzle_from", gun, true);
		return gun;
	}

	/// <summary>A named iTween path from the origin to end.</summary>
	static void Path(string name, Vector3 end)
	{
		// The path object is active and its iTweenPath enabled, because GetPath skips disabled
		// paths and inactive objects; two nodes is the fewest that MoveTo and PutOnPath act on.
		iTweenPath p = Add<iTweenPath>(Make(name, null, true));
		p.pathName = name;
		p.nodes.AddRange(new[] { new Vector3(0, 0, 0), end });
	}

	[Fact]
	public void Rifle_fires_at_the_player_and_holds_fire_when_dead_or_paused()
	{
		GameObject gun = Gunman(out Brain brain);
		enemy_gun g = Add<enemy_gun>(gun);
		g.bulletPrefab = bullet;
		g.muzzleflash = bullet;
		gun.SetActive(true);
		// The first counted bullet, read on the next lines, must be moving toward +z.
		Engine.Run(4);
		Assert.True(Shots() > 0);
		Assert.True(GameObject.Find("counted").rigidbody.velocity.z > 0);
		brain.is_dead = true;
		// Two seconds let a shot already under way finish, the Shots call discards it, and the
		// four seconds after that must add none while is_dead is set.
		Engine.Run(2);
		Shots();
		Engine.Run(4);
		Assert.Equal(0, Shots());
		brain.is_dead = false;
		// Stuff.paused is static state shared by all scripts; the same settle, discard and count
		// steps check that pausing also holds fire.
		Stuff.paused = true;
		Engine.Run(2);
		Shots();
		Engine.Run(4);
		Assert.Equal(0, Shots());
	}

	[Fact]
	public void Path_sniper_fires_only_while_still_and_crouch_moves_the_rifle()
	{
		GameObject sprite = PathSniper();
		Rigidbody body = sprite.transform.parent.rigidbody;
		((anim_player_Sniper_PATH)sprite.GetComponent(typeof(anim_player_Sniper_PATH))).is_crouching = true;
		GameObject gun = Make("gun", sprite);
		Add<AudioSource>(gun);
		enemy_gun_Sniper_PATH g = Add<enemy_gun_Sniper_PATH>(gun);
		g.bulletPrefab = bullet;
		g.muzzleflash = bullet;
		// The parent body moves at 3 along z, so the sniper counts as moving and no shot is
		// expected in the first six seconds.
		body.velocity = new Vector3(0, 0, 3);
		gun.SetActive(true);
		Engine.Run(6);
		Assert.Equal(0, Shots());
		// Assert.Equal goes through Vector3.Equals and so through ==, which matches within 1e-5;
		// the offset must equal (0.207, -0.429, 0) to that accuracy.
		Assert.Equal(new Vector3(0.207f, -0.429f, 0), gun.transform.localPosition);
		// A zero velocity makes the body still, and shots must follow within six seconds.
		body.velocity = new Vector3();
		Engine.Run(6);
		Assert.True(Shots() > 0);
	}

	/// <summary>
	/// The sniper_control gets 100 maximum hit points; the sprite child with the path animation
	/// script is returned so callers hang a gun under it.
	/// </summary>
	GameObject PathSniper()
	{
		Add<SniperSpawner_script>(Make("_SuperSpawner", null, true));
		GameObject root = Make("sniper", null, true);
		Add<Rigidbody>(root);
		Add<Collider>(root);
		Add<EnemyDamageReceiver>(root);
		Add<sniper_control>(root).hitpoints_max = 100;
		GameObject sprite = Make("sprite", root, true);
		Add<anim_player_Sniper_PATH>(sprite);
		return sprite;
	}

	[Fact]
	public void Tank_shell_damages_the_player_or_the_barrier_or_explodes()
	{
		PlayerHealth player = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof(PlayerHealth));
		player.tag = "Player";
		barrier_health barrier = Add<barrier_health>(Make("Barrier_System", null, true));
		barrier.tag = "Barrier";
		GameObject wall = Make("wall", null, true);
		GameObject explosion = Engine.Prefab(Make("explosion"));
		// One shell is fired at each target in turn: the Player tagged Player, the barrier tagged
		// Barrier, and an untagged wall.
		foreach (GameObject hit in new[] { player.gameObject, barrier.gameObject, wall })
		{
			GameObject shell = Make("shell", null, true);
			Add<AudioSource>(shell);
			Add<Renderer>(shell);
			Add<Collider>(shell);
			enemy_bullet_tankshell s = Add<enemy_bullet_tankshell>(shell);
			s.explosivePrefab = explosion.transform;
			// Each shell gets one Step before and one after its OnCollisionEnter, which is
			// delivered by SendMessage with a Collision wrapping a Collider added to the target.
			Engine.Step();
			shell.SendMessage("OnCollisionEnter", new Collision(Add<Collider>(hit)));
			Engine.Step();
		}
		// The expected values read as 100 less 5 for the player and 150 for the barrier after one
		// shell each.
		Assert.Equal(-5f + 100, player.health);
		Assert.Equal(150f, barrier.health);
		// The player hit must also play camshake_tankshell on the camera's animation node.
		Assert.Equal("camshake_tankshell", GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode").animation.playing);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		// After 2.1 more seconds no active object named shell is left.
		Engine.Run(2.1f);
		Assert.Null(GameObject.Find("shell"));
	}

	[Fact]
	public void Sniper_walks_its_path_and_its_death_frees_the_slot_and_counts()
	{
		Path("roof", new Vector3(10, 0, 0));
		SniperSpawner_script spawner = Add<SniperSpawner_script>(Make("_SuperSpawner", null, true));
		// Slot 1 is marked taken and one enemy counted, so the death below can be seen to free the
		// slot and bring the count to zero.
		spawner.path_occupied[1] = true;
		spawner.enemy_amount = 1;
		GameObject go = Make("sniper");
		Add<Collider>(go);
		EnemyDamageReceiver health = Add<EnemyDamageReceiver>(go);
		sniper_control s = Add<sniper_control>(go);
		s.path_name = "roof";
		s.path_ID = 1;
		s.hitpoints_max = 100;
		s.xp_earn = 20;
		// The sniper is activated only after path_name, path_ID, hitpoints_max and xp_earn are
		// set.
		go.SetActive(true);
		Engine.Run(4);
		// The roof path ends at x = 10; the assert allows three decimal places.
		Assert.Equal(10f, go.transform.position.x, 3);
		Assert.True(Stuff.sniper_on_roof);
		// Setting hitPoints to 0 directly is the death; a single Step must be enough for the freed
		// slot, the count, the kill tally and the 20 xp.
		health.hitPoints = 0;
		Engine.Step();
		Assert.False(spawner.path_occupied[1]);
		Assert.Equal(0, spawner.enemy_amount);
		Assert.Equal(1, Stuff.level_sniper_kills);
		Assert.Equal(20, Stuff.level_xp);
		Engine.Run(2.1f);
		// Object's bool conversion is false for a destroyed object, so this checks that the sniper
		// was destroyed within 2.1 seconds.
		Assert.False(go);
	}

	[Fact]
	public void Soldier_sprite_stops_walking_dies_once_and_its_gun_stops_while_paused()
	{
		GameObject enemy = Make("badguy", null, true);
		CharacterController body = Add<CharacterController>(enemy);
		Add<Brain>(enemy).current_mode = aiStates.Attacking;
		Add<AIPath>(enemy);
		Add<AudioSource>(enemy);
		Add<enemy_voice>(enemy);
		EnemyDamageReceiver health = Add<EnemyDamageReceiver>(enemy);
		GameObject sprite = Make("sprite", enemy);
		exSpriteAnimation clips = Add<exSpriteAnimation>(sprite);
		// Both clips last 0.3 s and then stop; every other clip has no length and so counts as
		// playing until another replaces it.
		clips.clips["walk_forward_to_stop"] = clips.clips["die"] = 0.3f;
		Add<anim_player>(sprite);
		enemy_gun gun = Add<enemy_gun>(sprite);
		gun.enabled = false;
		body.velocity = new Vector3(0, 0, 2);
		sprite.SetActive(true);
		// While paused, one step must leave the disabled gun off yet still choose walk_forward
		// from the body's forward velocity.
		Stuff.paused = true;
		Engine.Step();
		Assert.False(gun.enabled);
		Assert.True(clips.IsPlaying("walk_forward"));
		Stuff.paused = false;
		// Unpaused and still for a second, the gun must be on and the playing clip must be
		// stopped, after the 0.3-s walk_forward_to_stop has run out.
		body.velocity = new Vector3();
		Engine.Run(1);
		Assert.True(gun.enabled);
		Assert.Equal("stopped", clips.playing);
		body.velocity = new Vector3(0, 0, 2);
		health.hitPoints = 0;
		Engine.Step();
		// The die start time is taken one step after death with the body moving again; a second
		// later die is still the clip and has the same start time, so it was not restarted even
		// though it stopped playing after 0.3 s.
		float died = clips.started;
		Engine.Run(1);
		Assert.Equal("die", clips.playing);
		Assert.Equal(died, clips.started);
	}

	[Fact]
	public void Tank_reaches_its_path_end_and_fires_at_its_target()
	{
		// The street path runs 30 units along z from the origin.
		Path("street", new Vector3(0, 0, 30));
		GameObject tank = Make("tank");
		Add<tank_control>(tank).path_name = "street";
		Add<AudioSource>(tank);
		Make("shoot_from", tank, true);
		tank_fire fire = Add<tank_fire>(tank);
		fire.target = heart;
		fire.bulletPrefab = bullet;
		fire.muzzleflash = bullet;
		tank.SetActive(true);
		// 21.5 seconds must bring the tank to the end of its path, which is seen through
		// Stuff.take_out_tank.
		Engine.Run(21.5f);
		Assert.True(Stuff.take_out_tank);
		// ready_to_fire is set by the test, after which six seconds must bring at least one
		// bullet.
		fire.ready_to_fire = true;
		Engine.Run(6);
		Assert.True(Shots() > 0);
	}

	[Fact]
	public void Spinner_turns_two_turns_a_second()
	{
		GameObject go = Make("jetfire", null, true);
		Add<aircraft_jetfire_spin>(go);
		// 0.125 s at two turns a second is a quarter turn, so y must read 90 degrees to one
		// decimal place.
		Engine.Run(0.125f, 0.025f);
		Assert.Equal(90f, go.transform.localEulerAngles.y, 1);
	}

	[Fact]
	public void Path_sprite_runs_by_direction_and_shadow_darkens_the_gun()
	{
		GameObject enemy = Make("badguy", null, true);
		Add<Rigidbody>(enemy);
		Add<defend_enemy_control>(enemy);
		Add<EnemyDamageReceiver>(enemy);
		defend_enemy_direction dir = Add<defend_enemy_direction>(enemy);
		GameObject sprite = Make("gun_aim", enemy);
		exSpriteAnimation clips = Add<exSpriteAnimation>(sprite);
		Add<EnemyHeadDamageReceiver>(sprite);
		Add<anim_player_Defend_PATH>(sprite);
		Add<Renderer>(sprite);
		Add<sprite_lookat>(sprite).target = heart;
		sprite.SetActive(true);
		// direction is set after activation; a tenth of a second must bring the run_45R clip for
		// right.
		dir.direction = "right";
		Engine.Run(0.1f);
		Assert.True(clips.IsPlaying("run_45R"));
		// The sprite is at the origin and the heart straight down +z from it, so looking at the
		// heart gives a forward of (0, 0, 1) within the 1e-5 of Vector3 ==.
		Assert.Equal(new Vector3(0, 0, 1), sprite.transform.forward);
		GameObject shade = Make("shade", null, true);
		Add<trigger_shadow_script>(shade);
		// The shade gets OnTriggerEnter with a Collider added to the enemy, and the sprite's
		// emission red must then be 0.12.
		shade.SendMessage("OnTriggerEnter", Add<Collider>(enemy));
		Assert.Equal(0.12f, sprite.renderer.material.colors["_Emission"].r);
	}

	[Fact]
	public void Shotgun_fires_pellets_and_aircraft_fires_once_ready()
	{
		GameObject gun = Gunman(out _);
		enemy_gun_shotgun g = Add<enemy_gun_shotgun>(gun);
		g.bulletPrefab = bullet;
		g.muzzleflash = Engine.Prefab(Make("flash")).transform;
		gun.SetActive(true);
		Engine.Run(4);
		// Each blast clones projectileCount pellets, so the total is a whole multiple of it; 0
		// would also pass, which is why the next line checks that a bullet was counted.
		Assert.Equal(0, Shots() % g.projectileCount);
		Assert.NotNull(GameObject.Find("counted"));
		// The shotgun is switched off so that its later shots cannot count against the plane.
		gun.SetActive(false);
		GameObject plane = Make("plane");
		Add<AudioSource>(plane);
		aircraft_fire fire = Add<aircraft_fire>(plane);
		fire.bulletPrefab = bullet;
		fire.muzzleflash = bullet;
		plane.SetActive(true);
		// The plane must hold fire for three seconds until ready_to_fire is set.
		Engine.Run(3);
		Assert.Equal(0, Shots());
		fire.ready_to_fire = true;
		Engine.Run(4);
		Assert.True(Shots() > 0);
	}

	[Fact]
	public void Twin_tank_guns_fire_in_turn_when_the_turret_is_ready()
	{
		GameObject turret = Make("turret");
		tank_B_aim aim = Add<tank_B_aim>(turret);
		foreach (bool second in new[] { false, true })
		{
			// Both guns are made active under the inactive turret, so neither starts until the
			// turret does; only the second is flagged second_gun.
			GameObject gun = Make("gun", turret, true);
			Add<AudioSource>(gun);
			tank_B_fire fire = Add<tank_B_fire>(gun);
			fire.second_gun = second;
			fire.bulletPrefab = bullet;
			fire.muzzleflash = bullet;
		}
		turret.SetActive(true);
		Engine.Run(6);
		// With the turret not ready, six seconds must bring no shot; once ready, twelve seconds
		// must bring at least two.
		Assert.Equal(0, Shots());
		aim.ready_to_fire = true;
		Engine.Run(12);
		Assert.True(Shots() >= 2);
		// A forward z above 0.99 means the turret faces within about 8 degrees of +z, since the
		// cosine of 8.1 degrees is 0.99.
		Assert.True(turret.transform.forward.z > 0.99f);
	}

	[Fact]
	public void Path_sniper_grenade_is_thrown_harder_the_farther_the_player()
	{
		GameObject gun = Make("gun", PathSniper());
		Add<AudioSource>(gun);
		enemy_gun_Sniper_PATH_grenade g = Add<enemy_gun_Sniper_PATH_grenade>(gun);
		g.bulletPrefab = bullet;
		g.muzzleflash = bullet;
		gun.SetActive(true);
		Engine.Run(6);
		// The first uncounted clone is the grenade; its z speed must lie between 45 and 46 and its
		// torque about x must be -300.
		Rigidbody grenade = GameObject.Find("bullet(Clone)").rigidbody;
		Assert.InRange(grenade.velocity.z, 45f, 46f);
		Assert.Equal(-300f, grenade.torque.x);
	}

	[Fact]
	public void Sniper_rifle_fires_only_while_its_body_is_still_and_not_in_cover()
	{
		GameObject enemy = Make("sniper", null, true);
		CharacterController body = Add<CharacterController>(enemy);
		Brain_Sniper brain = Add<Brain_Sniper>(enemy);
		brain.current_mode = aiStates_Sniper.Attacking;
		GameObject gun = Make("gun", enemy);
		Add<AudioSource>(gun);
		enemy_gun_Sniper g = Add<enemy_gun_Sniper>(gun);
		// The rifle is wired by hand to the brain, the body and an anim_player_Sniper added on the
		// enemy.
		g.brain = brain;
		g.controller = body;
		g.anim = Add<anim_player_Sniper>(enemy);
		g.bulletPrefab = bullet;
		g.muzzleflash = bullet;
		// Moving at 2 along x, eight seconds must bring no shot; once still, eight seconds must
		// bring some.
		body.velocity = new Vector3(2, 0, 0);
		gun.SetActive(true);
		Engine.Run(8);
		Assert.Equal(0, Shots());
		body.velocity = new Vector3();
		Engine.Run(8);
		Assert.True(Shots() > 0);
		// Still and not crouching, the rifle sits at (0.128, 0.14, 0), matched within the 1e-5 of
		// Vector3 ==.
		Assert.Equal(new Vector3(0.128f, 0.14f, 0), gun.transform.localPosition);
		// In Cover mode, three seconds to settle and a discarding Shots call are followed by eight
		// seconds that must bring no shot.
		brain.current_mode = aiStates_Sniper.Cover;
		Engine.Run(3);
		Shots();
		Engine.Run(8);
		Assert.Equal(0, Shots());
	}

	/// <summary>
	/// Gives the gun an AudioSource and a shoot_from child, checks that eight seconds bring no
	/// shot, calls ready, and checks that eight more bring one. It returns the velocity of the
	/// first bullet found before counting, then switches the gun off so it adds no shots to the
	/// next launcher's checks.
	/// </summary>
	Vector3 Launch(GameObject gun, System.Action ready)
	{
		Add<AudioSource>(gun);
		Make("shoot_from", gun, true);
		gun.SetActive(true);
		Engine.Run(8);
		Assert.Equal(0, Shots());
		ready();
		Engine.Run(8);
		Vector3 v = GameObject.Find("bullet(Clone)").rigidbody.velocity;
		Assert.True(Shots() > 0);
		gun.SetActive(false);
		return v;
	}

	[Fact]
	public void Mech_and_grenade_launchers_fire_at_the_tank_target_once_ready()
	{
		// The tank target sits 20 units along z under Barrier_System.
		MakePath("Barrier_System/tank_target").transform.position = new Vector3(0, 0, 20);
		mech_fire_gun mech = Add<mech_fire_gun>(Make("mech"));
		mech.bulletPrefab = mech.muzzleflash = bullet;
		// The mech's bullet must leave at 120 along z, to three places.
		Assert.Equal(120f, Launch(mech.gameObject, () => mech.ready_to_fire = true).z, 3);
		aircraft_fire_grenade plane = Add<aircraft_fire_grenade>(Make("plane"));
		plane.bulletPrefab = plane.muzzleflash = bullet;
		// The expected z speed is 400 × 1.5 × 0.02 = 12.
		Assert.Equal(400 * 1.5f * 0.02f, Launch(plane.gameObject, () => plane.ready_to_fire = true).z, 3);
		tank_fire_grenade tank = Add<tank_fire_grenade>(Make("tank"));
		tank.bulletPrefab = tank.muzzleflash = bullet;
		Vector3 shot = Launch(tank.gameObject, () => tank.ready_to_fire = true);
		// The expected z speed is 400 / 2.2 × 0.02, about 3.636, with about 20 upward, between
		// 19.5 and 20.5.
		Assert.Equal(400 / 2.2f * 0.02f, shot.z, 3);
		Assert.InRange(shot.y, 19.5f, 20.5f);
	}

	[Fact]
	public void Sniper_path_sprite_runs_right_then_hurts_then_dies()
	{
		GameObject enemy = Make("badguy", null, true);
		Add<Rigidbody>(enemy);
		Add<defend_enemy_control>(enemy);
		EnemyDamageReceiver health = Add<EnemyDamageReceiver>(enemy);
		Add<defend_enemy_direction>(enemy).direction = "right";
		GameObject sprite = Make("gun_aim", enemy);
		exSpriteAnimation clips = Add<exSpriteAnimation>(sprite);
		Add<EnemyHeadDamageReceiver_Sniper_PATH>(sprite);
		Add<anim_player_Defend_PATH_sniper>(sprite);
		// Only die has a length, 0.3 s; run_R and hurt count as playing until replaced.
		clips.clips["die"] = 0.3f;
		sprite.SetActive(true);
		Engine.Step();
		Assert.True(clips.IsPlaying("run_R"));
		// Hit points at 60 must bring the hurt clip on the next step.
		health.hitPoints = 60;
		Engine.Step();
		Assert.True(clips.IsPlaying("hurt"));
		health.hitPoints = 0;
		Engine.Step();
		// As with the soldier, die must still be the clip a second later with its first start
		// time, so it played once.
		float died = clips.started;
		Engine.Run(1);
		Assert.Equal("die", clips.playing);
		Assert.Equal(died, clips.started);
		// The menu soldier has its clips and menu_playanim on one object, and one step must start
		// run_45R.
		GameObject menu = Make("menu_soldier");
		exSpriteAnimation menuClips = Add<exSpriteAnimation>(menu);
		Add<menu_playanim>(menu);
		menu.SetActive(true);
		Engine.Step();
		Assert.True(menuClips.IsPlaying("run_45R"));
	}

	[Fact]
	public void Voice_always_speaks_a_death_line_but_no_hurt_line_once_the_mission_ends()
	{
		GameObject enemy = Make("badguy");
		AudioSource audio = Add<AudioSource>(enemy);
		enemy_voice voice = Add<enemy_voice>(enemy);
		voice.audio_die = new[] { new AudioClip("die_a", 2), new AudioClip("die_b", 2) };
		voice.audio_hurt = new[] { new AudioClip("hurt_a", 2), new AudioClip("hurt_b", 2) };
		// The enemy is activated only after both clip arrays are set, and one step must give a
		// pitch between 0.8 and 1.2.
		enemy.SetActive(true);
		Engine.Step();
		Assert.InRange(audio.pitch, 0.8f, 1.2f);
		// A die line must come from audio_die and be playing at once.
		voice.PlayVoice("die");
		Assert.Contains(audio.clip, voice.audio_die);
		Assert.True(audio.isPlaying);
		// With mission_complete set, thirty hurt requests must leave a die clip in place.
		Stuff.mission_complete = true;
		for (int i = 0; i < 30; i++)
		{
			voice.PlayVoice("hurt");
		}
		Assert.Contains(audio.clip, voice.audio_die);
		// Once mission_complete is cleared, thirty hurt requests must end on a hurt clip.
		Stuff.mission_complete = false;
		for (int i = 0; i < 30; i++)
		{
			voice.PlayVoice("hurt");
		}
		Assert.Contains(audio.clip, voice.audio_hurt);
	}

	[Fact]
	public void Sky_path_and_mech_path_carry_their_objects_along()
	{
		// Both paths run 100 units along z from the origin.
		Path("path_sky_1", new Vector3(0, 0, 100));
		Path("ruined_city_path_mech_1", new Vector3(0, 0, 100));
		GameObject plane = Make("plane");
		Add<path_test>(plane);
		GameObject mech = Make("mech");
		Add<mech_lookat>(mech).path_name = "ruined_city_path_mech_1";
		plane.SetActive(true);
		mech.SetActive(true);
		Engine.Run(0.9f);
		// After 0.9 s the plane is still at z = 0, so its move along path_sky_1 has not begun.
		Assert.Equal(0f, plane.transform.position.z);
		Engine.Run(15.2f);
		// At 16.1 s in all, the plane must be at the end of its path, z = 100 to two places.
		Assert.Equal(100f, plane.transform.position.z, 2);
		// The mech starts at 1% and gains 0.1% a frame for the 322 frames.
		Assert.Equal(1f + 0.1f * 322, mech.transform.position.z, 0);
	}

	[Fact]
	public void Per_frame_effects_spin_turn_scroll_tracks_and_flip_shadow()
	{
		GameObject field = Make("forcefield", null, true);
		Add<aircraft_forcefield_spin>(field);
		GameObject turret = Make("turret", null, true);
		// The turret is turned 40 degrees about y, and top must end with the same rotation y
		// component.
		turret.transform.Rotate(0, 40, 0);
		GameObject top = Make("top");
		Add<tank_B_turret_turn>(top).turrent_turn = turret.transform;
		top.SetActive(true);
		Rigidbody[] tanks = new Rigidbody[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject tank = Make("tank");
			tanks[i] = Add<Rigidbody>(tank);
			// Both tanks move at (-10, 0, 4), and each has a tank_aim child holding right_track,
			// left_track and tracks with renderers.
			tanks[i].velocity = new Vector3(-10, 0, 4);
			GameObject aim = Make("tank_aim", tank, true);
			foreach (string track in new[] { "right_track", "left_track", "tracks" })
			{
				Add<Renderer>(Make(track, aim, true));
			}
		}
		// The first tank gets both track animators and the second only the B animator, so their
		// offsets can be compared.
		Add<tank_track_animator>(tanks[0].gameObject);
		Add<tank_track_animator_single>(tanks[0].gameObject);
		Add<tank_B_track_animator>(tanks[1].gameObject);
		tanks[0].gameObject.SetActive(true);
		tanks[1].gameObject.SetActive(true);
		Engine.Run(0.125f, 0.025f);
		// 0.125 s of frames must turn the forcefield 90 degrees about z, to one decimal place.
		Assert.Equal(90f, field.transform.localEulerAngles.z, 1);
		Assert.Equal(turret.transform.rotation.y, top.transform.rotation.y);
		// Transform enumerates its children, so a holds the materials of right_track, left_track
		// and tracks in the order they were made.
		Material[] a = tanks[0].transform.Find("tank_aim").Cast<Transform>().Select(t => t.renderer.material).ToArray();
		// All three tracks of the first tank must share one positive y offset, and the second
		// tank's tracks must scroll by the same amount the other way, to five places.
		Assert.True(a[0].mainTextureOffset.y > 0);
		Assert.All(a, m => Assert.Equal(a[0].mainTextureOffset, m.mainTextureOffset));
		Assert.Equal(-a[0].mainTextureOffset.y, tanks[1].transform.Find("tank_aim/tracks").renderer.material.mainTextureOffset.y, 5);
		GameObject badguy = Make("badguy_1", null, true);
		Add<in_shadow>(badguy);
		Material gun = Add<Renderer>(Make("gun_aim", badguy, true)).material;
		GameObject shade = Make("wall_shade", null, true);
		Add<trigger_shadow_walled_city_A>(shade);
		// The first OnTriggerEnter must set the gun's emission red to 34/255, and a second one to
		// 120/255, each to three places.
		shade.SendMessage("OnTriggerEnter", Add<Collider>(badguy));
		Assert.Equal(34 / 255f, gun.colors["_Emission"].r, 3);
		shade.SendMessage("OnTriggerEnter", Add<Collider>(badguy));
		Assert.Equal(120 / 255f, gun.colors["_Emission"].r, 3);
	}
}
