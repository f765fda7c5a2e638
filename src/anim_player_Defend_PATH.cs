/*
 * Plays sprite clips for a path-following enemy whose direction comes as a string from
 * defend_enemy_direction on the parent. Update gives death and headshot first priority and
 * otherwise calls Run. Run maps the right, left, front and empty directions to running clips, and
 * plays a turn clip before each diagonal or forward loop.
 */
using UnityEngine;

[System.Serializable]
public class anim_player_Defend_PATH : MonoBehaviour
{
	public exSpriteAnimation ex_SpriteAnimation;
	public EnemyDamageReceiver enemy_damage;
	public EnemyHeadDamageReceiver head_damage;
	public Rigidbody controller;
	public defend_enemy_control brain_script;
	public bool is_playing;
	public bool top_speed_reached;
	public bool dead;
	public bool was_walking;
	public bool stopped = true;
	public bool R45_to_stop;
	public float current_health;
	public bool acting_hurt;
	public bool is_crouching;
	public defend_enemy_direction enemy_direction;
	public bool transition_played;
	
	public virtual void Start()
	{
		controller = transform.parent.GetComponent(typeof(Rigidbody)) as Rigidbody;
		brain_script = transform.parent.GetComponent(typeof(defend_enemy_control)) as defend_enemy_control;
		ex_SpriteAnimation = this.gameObject.GetComponent(typeof(exSpriteAnimation)) as exSpriteAnimation;
		enemy_damage = transform.parent.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		head_damage = this.gameObject.GetComponent(typeof(EnemyHeadDamageReceiver)) as EnemyHeadDamageReceiver;
		current_health = enemy_damage.hitPoints;
		// The direction string read here is the only input Run uses to choose a movement clip.
		enemy_direction = transform.parent.GetComponent(typeof(defend_enemy_direction)) as defend_enemy_direction;
	}
	
	public virtual void Update()
	{
		// We check what animation to play depending on the enemy current mode		
		
		if ((enemy_damage.hitPoints <= 0) && brain_script.headshot == false && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			// The dead flag lets die or headshot play once, even after the clip has ended.
			dead = true;
			ex_SpriteAnimation.Play("die");
		}
		else if (brain_script.headshot == true && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			dead = true;
			// A headshot leads to death whatever hitPoints holds.
			ex_SpriteAnimation.Play("headshot");
		}
		else
		{
			// This class has no hurt step, so any other state goes straight to movement.
			Run();
		}
	}

	/// <summary>
	/// The unbraced health check covers the whole direction chain, so no movement clip changes once
	/// body or head hitPoints reach 0. For right or left, run_forward first turns, and the diagonal
	/// loop starts on the frame after the turn ends. A direction other than the four handled leaves
	/// the current clip alone.
	/// </summary>
	public virtual void Run()
	{	
		// Move enemy according to GPS Guided Missile direction
		if(enemy_damage.hitPoints > 0 && head_damage.hitPoints > 0)
		if(enemy_direction.direction == "right")
		{		
			// Move to the Right
			transition_played = false;
			if(ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward_to_R");
			
			else if(!ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") && !ex_SpriteAnimation.IsPlaying("run_45R"))
			ex_SpriteAnimation.Play("run_45R");
		}	
		else if(enemy_direction.direction == "left")
		{		
			// Move to the Left	
			transition_played = false;
			if(ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward_to_L");
			
			else if(!ex_SpriteAnimation.IsPlaying("run_45L_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_L") && !ex_SpriteAnimation.IsPlaying("run_45L"))
			ex_SpriteAnimation.Play("run_45L");
		}
		else if(enemy_direction.direction == "front")
		{	
			// Move to front
			if(ex_SpriteAnimation.IsPlaying("run_45R") && !transition_played)
			{
			// transition_played latches after the first turn clip. run_forward then starts from
			// this branch only once that flag is set and neither turn clip is playing.
			ex_SpriteAnimation.Play("run_45R_to_forward");
			transition_played = true;
			}
			
			else if(transition_played && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_45L_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward");

			if(ex_SpriteAnimation.IsPlaying("run_45L") && !transition_played)
			{
			ex_SpriteAnimation.Play("run_45L_to_forward");
			transition_played = true;
			}
			
			else if(transition_played && !ex_SpriteAnimation.IsPlaying("run_45L_to_forward") && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward");
		}
		else if(enemy_direction.direction == "")
		{	
			// Continue moving forward if current direction is a ""
			if(!ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward");
		}
	}
}
