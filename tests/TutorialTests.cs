/*
 * Tutorial tests: the whole tutorial run as the example runs it, and the guards it rests on.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TutorialTests : Scene
{
	[Fact]
	public void Tutorial_runs_every_step_to_the_title_screen()
	{
		TutorialScene scene = new TutorialScene();
		scene.Build();
		List<string> lines = new List<string>();
		// Play gets lines.Add as a callback and is expected to pass it each subtitle shown, in
		// order.
		scene.Play(lines.Add);
		// All 24 keys are compared after Language.Get, so the shown text must match in order with
		// nothing extra; one key is a bomber subtitle rather than a tutorial one.
		string[] keys = { "TUTORIAL_GETUP", "TUTORIAL_ENEMYARTILLERY", "TUTORIAL_MEDKIT", "TUTORIAL_ENEMYHOSTILES", "TUTORIAL_DRAGSCREEN", "TUTORIAL_NICEWORK", "TUTORIAL_ALERTSOLDIERS", "TUTORIAL_SHOOT", "TUTORIAL_BUYAMMO", "TUTORIAL_RELOAD", "TUTORIAL_SHORTBURST", "TUTORIAL_GOODKILL", "TUTORIAL_SNIPER", "TUTORIAL_CROUCH", "TUTORIAL_BARRIER", "TUTORIAL_AIM", "TUTORIAL_TAKEOUTSNIPER", "TUTORIAL_SNIPERDOWN", "TUTORIAL_TANK", "TUTORIAL_DODAMGE", "TUTORIAL_AIRSTRIKE", "SUBTITLE_BOMBERS_BOMBSAWAY", "TUTORIAL_ALLCLEAR", "TUTORIAL_GOODJOBBASE" };
		Assert.Equal(System.Array.ConvertAll(keys, Language.Get), lines.ToArray());
		Assert.Equal("title_screen", Application.loadedLevelName);
		Assert.True(Stuff.tutorial_complete);
		// The tank is expected destroyed (false through Unity's object bool), and all four buttons
		// are expected active at the end.
		Assert.False(scene.tank);
		Assert.Equal("Fire1", scene.tutorial.input_fire1.id);
		Assert.Equal("Aim", scene.tutorial.input_aim.id);
		Assert.Equal(new[] { true, true, true, true }, System.Array.ConvertAll(new[] { scene.tutorial.shoot_button, scene.tutorial.reload_button, scene.tutorial.crouch_button, scene.tutorial.aim_button }, b => b.activeSelf));
	}
}

public class TutorialGuardTests : Scene
{
	[Fact]
	public void Health_and_barrier_are_held_and_the_early_kill_branch_praises_first()
	{
		TutorialScene scene = new TutorialScene();
		scene.Build();
		Tutorial_Control t = scene.tutorial;
		Engine.Step();
		// Health stays at 20, and after each step the barrier is restored to 155, until the medkit
		// is pushed and health becomes 100.
		Assert.Equal(20f, t.player.health);
		t.player.health = 5;
		t.barrier.health = 10;
		Engine.Step();
		Assert.Equal(20f, t.player.health);
		Assert.Equal(155f, t.barrier.health);
		while (!t.medkit_button.activeSelf)
		{
			Engine.Step();
		}
		t.medkit_pushed = true;
		Engine.Step();
		Assert.Equal(100f, t.player.health);
		while (!t.shoot_button.activeSelf)
		{
			// This loop advances with scene.Step instead of Engine.Step until the shoot button
			// appears.
			scene.Step();
		}
		// With two kills already counted when fire is pushed, GOODKILL shows within 0.7 s; 1.5 s
		// later the count is 3 and the buy-ammo prompt and button are up.
		Stuff.level_infantry_kills = 2;
		t.firebutton_pushed = true;
		Engine.Run(0.7f);
		Assert.Equal(Language.Get("TUTORIAL_GOODKILL"), t.subtitle.text);
		Engine.Run(1.5f);
		Assert.Equal(3, Stuff.level_infantry_kills);
		Assert.Equal(Language.Get("TUTORIAL_BUYAMMO"), t.localize.labels[0].text);
		Assert.True(t.buyammo_button.activeSelf);
	}
}
