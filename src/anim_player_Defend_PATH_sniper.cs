/*
 * Plays sprite clips for a sniper-type path enemy, using the same direction strings but straight
 * run_R and run_L loops instead of diagonals. Update first handles hurt: a drop in health plays
 * hurt once, and the health baseline only moves after that clip ends. Death and headshot come
 * next, and otherwise Run picks a movement clip from the parent's defend_enemy_direction.
 */
using UnityEngine;

[System.Serializable]
public class anim_player_Defend_PATH_sniper : MonoBehaviour
{
	public exSpriteAnimation ex_SpriteAnimation;
	public EnemyDamageReceiver enemy_damage;
	public EnemyHeadDamageReceiver_Sniper_PATH head_damage;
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
		head_damage = this.gameObject.GetComponent(typeof(EnemyHeadDamageReceiver_Sniper_PATH)) as EnemyHeadDamageReceiver_Sniper_PATH;
		current_health = enemy_damage.hitPoints;
		enemy_direction = transform.parent.GetComponent(typeof(defend_enemy_direction)) as defend_enemy_direction;
	}
	
	public virtual void Update()
	{
		// We check what animation to play depending on the enemy current mode		
		
		// Check and play the hurt sound and sequence
		if((enemy_damage.hitPoints < current_health) && (enemy_damage.hitPoints > 0) && !ex_SpriteAnimation.IsPlaying("hurt") && (acting_hurt == false))
		{
			// When health falls below the baseline, hurt plays once and acting_hurt is set. While
			// hurt plays, both hurt branches fail and control falls to the death checks and Run.
			ex_SpriteAnimation.Play("hurt");
			acting_hurt = true;
		}
		else if((enemy_damage.hitPoints < current_health) && (enemy_damage.hitPoints > 0) && !ex_SpriteAnimation.IsPlaying("hurt") && (acting_hurt == true))
		{
			// After hurt has ended, the new health becomes the baseline and the flag clears, so
			// the next hit plays hurt again.
			current_health = enemy_damage.hitPoints;
			acting_hurt = false;
		}
		// Check that enemies hasve not played dead
		else if ((enemy_damage.hitPoints <= 0) && brain_script.headshot == false && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			// The dead flag lets die or headshot play once, even after the clip has ended.
			dead = true;
			ex_SpriteAnimation.Play("die");
		}
		else if (brain_script.headshot == true && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			// A headshot leads to death whatever hitPoints holds.
			dead = true;
			ex_SpriteAnimation.Play("headshot");
		}
		else
		{
			// Run can also replace a playing hurt clip, since this branch is reached while hurt
			// runs.
			Run();
		}
	}

	/// <summary>
	/// Body and head hitPoints must both be positive, and that unbraced check covers the whole
	/// chain. For right or left, run_forward first plays its turn clip, and run_R or run_L loops
	/// once the turn ends. A direction other than right, left, front or empty changes nothing.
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
			
			else if(!ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") && !ex_SpriteAnimation.IsPlaying("run_R"))
			ex_SpriteAnimation.Play("run_R");
		}	
		else if(enemy_direction.direction == "left")
		{		
			// Move to the Left	
			transition_played = false;
			if(ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward_to_L");
			
			else if(!ex_SpriteAnimation.IsPlaying("run_45L_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_L") && !ex_SpriteAnimation.IsPlaying("run_L"))
			ex_SpriteAnimation.Play("run_L");
		}
		else if(enemy_direction.direction == "front")
		{	
			// Move to front
			if(ex_SpriteAnimation.IsPlaying("run_R") && !transition_played)
			{
			// The turn from run_R or run_L back to forward still uses the 45 clips.
			// transition_played latches on the first turn, and run_forward starts once no turn
			// clip is playing.
			ex_SpriteAnimation.Play("run_45R_to_forward");
			transition_played = true;
			}
			
			else if(transition_played && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_45L_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward"))
			ex_SpriteAnimation.Play("run_forward");

			if(ex_SpriteAnimation.IsPlaying("run_L") && !transition_played)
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
