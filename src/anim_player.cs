/*
 * Picks an enemy soldier's sprite clip and voice line each frame from its health, headshot flag,
 * AI mode and CharacterController velocity. Start collects the components it needs from the parent
 * object and from this object. Update checks hurt, then death, then headshot, and otherwise, until
 * dead is set, drives the movement clips, calling Run for the running modes. Flags such as
 * top_speed_reached, playing_slowdown, was_walking, stopped and R45_to_stop carry state between
 * frames. They let transition and stop clips play once before the next loop begins. Update also
 * disables the enemy_gun while the game is paused and enables it again afterwards.
 */
using UnityEngine;

[System.Serializable]
public class anim_player : MonoBehaviour
{
	public exSpriteAnimation ex_SpriteAnimation;
	public EnemyDamageReceiver enemy_damage;
	public EnemyHeadDamageReceiver head_damage;
	public CharacterController controller;
	public Brain brain_script;
	public AIPath AI_path;
	public bool is_playing;
	public float speed_from_AI = 9.0f;
	public bool top_speed_reached;
	public bool playing_slowdown;
	public bool dead;
	public bool was_walking;
	public bool stopped = true;
	public bool R45_to_stop;
	public float current_health;
	public bool acting_hurt;
	public enemy_voice voice;
	public string current_mode_memory;
	public bool dead_once;
	public float stop_timer;
	public enemy_gun enemygun;
	public bool gun_turned_off;
	
	public virtual void Start()
	{
		// We get the reference to all needed the scripts, animations, and AI path the enemy is attached to
		AI_path = transform.parent.GetComponent(typeof(AIPath)) as AIPath;
		controller = transform.parent.GetComponent(typeof(CharacterController)) as CharacterController;
		brain_script = transform.parent.GetComponent(typeof(Brain)) as Brain;
		ex_SpriteAnimation = this.gameObject.GetComponent(typeof(exSpriteAnimation)) as exSpriteAnimation;
		enemy_damage = transform.parent.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		head_damage = this.gameObject.GetComponent(typeof(EnemyHeadDamageReceiver)) as EnemyHeadDamageReceiver;
		// This is a health snapshot. Update compares hitPoints against it to spot new damage, and
		// only moves it after the hurt clip has ended.
		current_health = enemy_damage.hitPoints;
		// A velocity above this speed sets top_speed_reached, and dropping back below it triggers
		// the stop clips.
		speed_from_AI = AI_path.speed;
		voice = transform.parent.GetComponent(typeof(enemy_voice)) as enemy_voice;
		stop_timer = 10.0f;
		enemygun = this.gameObject.GetComponent(typeof(enemy_gun)) as enemy_gun;
	}
	
	public virtual void Update()
	{
		// We check what animation to play depending on the enemy current mode		
		
		// Check and play the hurt sound and sequence
		if((enemy_damage.hitPoints < current_health) && (enemy_damage.hitPoints > 0) && !ex_SpriteAnimation.IsPlaying("hurt") && (acting_hurt == false))
		{
			// On the first frame after health drops, hurt plays once and acting_hurt is set. While
			// hurt plays, neither hurt branch matches, so control falls to the death and movement
			// checks.
			ex_SpriteAnimation.Play("hurt");
			voice.PlayVoice("hurt");
			acting_hurt = true;
		}
		else if((enemy_damage.hitPoints < current_health) && (enemy_damage.hitPoints > 0) && !ex_SpriteAnimation.IsPlaying("hurt") && (acting_hurt == true))
		{
			// Once hurt has ended, the new health becomes the baseline and the flag clears, so a
			// later hit triggers hurt again.
			current_health = enemy_damage.hitPoints;
			acting_hurt = false;
		}
		// Check that enemies hasve not played dead
		else if ((enemy_damage.hitPoints <= 0) && brain_script.headshot == false && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			// The dead flag lets die or headshot play once; no movement clip replaces it.
			dead = true;
			PlayDead();
		}
		else if (brain_script.headshot == true && !dead && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot"))
		{
			// A headshot leads to death whatever hitPoints holds.
			dead = true;
			PlayDead();
		}
		// Else play moving animations
		else if (!dead)
		{
			// Check if jumping from one link to the other
			
			if(Mathf.Abs(controller.velocity.z) > speed_from_AI || Mathf.Abs(controller.velocity.x) > speed_from_AI)
			if(top_speed_reached == false)
			{
			// Either horizontal component above the AI speed counts, so with speed 9 a z velocity
			// of -12 sets the flag. The unbraced outer if nests, so this block needs both
			// conditions.
			top_speed_reached = true;
			playing_slowdown = false;
			}
		
			var current_mode = brain_script.current_mode;
			
			if(current_mode == aiStates.Blitzing)
			{
				Run();
				
				// Play voice just once
				if(current_mode_memory != "Blitzing")
				{				
					// current_mode_memory makes the attack line play once on entering Blitzing
					// rather than every frame. Passing through Cover or Attacking resets it.
					voice.PlayVoice("attack");
					current_mode_memory = "Blitzing";
				}
			}
			else if(current_mode == aiStates.Cover)
			{
				Run();
				current_mode_memory = "Cover";
			}
			else if(current_mode == aiStates.Suppressing)
			{
				Run();
				// Play voice just once
				if(current_mode_memory != "Suppressing")
				{				
					voice.PlayVoice("attack");
					current_mode_memory = "Suppressing";
				}
			}
			else if(current_mode == aiStates.Attacking)
			{
			current_mode_memory = "Attacking";
			
				// A z velocity of exactly 0 passes neither, leaving the stop clips below to play.
				if(controller.velocity.z > 0 && !ex_SpriteAnimation.IsPlaying("walk_forward"))
				{
				ex_SpriteAnimation.Play("walk_forward");
				is_playing = true;		
				was_walking = true;
				}
				
				// The stopped flag lets this transition play only once after standing still;
				// walk_backward takes over once it has ended.
				if(controller.velocity.z < 0 && !ex_SpriteAnimation.IsPlaying("stop_to_walk_backwards") && stopped == true)
				{
				ex_SpriteAnimation.Play("stop_to_walk_backwards");
				is_playing = true;
				was_walking = true;		
				stopped = false;
				}
				
				if(controller.velocity.z < 0 && !ex_SpriteAnimation.IsPlaying("stop_to_walk_backwards") && !ex_SpriteAnimation.IsPlaying("walk_backward") && stopped == false)
				{
				ex_SpriteAnimation.Play("walk_backward");
				is_playing = true;
				was_walking = true;	
				}

			}
			
			// Check if stopping from transition from one link to the other
			if(ex_SpriteAnimation.IsPlaying("run_forward"))
			{
			// Each run clip has a matching stop clip. It plays once both horizontal speeds fall
			// below the AI speed after top speed was reached, and clearing top_speed_reached keeps
			// it from firing again.
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI)
			if(Mathf.Abs(controller.velocity.x) < speed_from_AI)
			if(top_speed_reached)
			{
				is_playing = true;
				playing_slowdown = true;
				
				ex_SpriteAnimation.Play("run_to_stop");
				top_speed_reached = false;
			}
			}
			
			if(ex_SpriteAnimation.IsPlaying("run_backward"))
			{
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI)
			if(Mathf.Abs(controller.velocity.x) < speed_from_AI)
			if(top_speed_reached)
			{
				is_playing = true;
				playing_slowdown = true;
				
				ex_SpriteAnimation.Play("run_backward_stop");
				top_speed_reached = false;
			}
			}
						
			if(ex_SpriteAnimation.IsPlaying("run_45L"))
			{
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI)
			if(Mathf.Abs(controller.velocity.x) < speed_from_AI)
			if(top_speed_reached)
			{
				is_playing = true;
				playing_slowdown = true;
				
				ex_SpriteAnimation.Play("run_45L_stop");
				top_speed_reached = false;
			}
			}
			
			if(ex_SpriteAnimation.IsPlaying("run_45R"))
			{
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI)
			if(Mathf.Abs(controller.velocity.x) < speed_from_AI)
			if(top_speed_reached)
			{
				is_playing = true;
				playing_slowdown = true;
				
				// The right diagonal first turns forward. R45_to_stop then plays run_to_stop once
				// that turn clip has ended.
				ex_SpriteAnimation.Play("run_45R_to_forward");
				top_speed_reached = false;
				R45_to_stop = true;
			}
			}
			
			if(R45_to_stop == true && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward"))
			{
				R45_to_stop = false;
				ex_SpriteAnimation.Play("run_to_stop");
			}
			
			// Check if is_playing should be false (stopping everything)
			if(controller.velocity.z == 0)
			if(controller.velocity.y == 0)
			if(is_playing &&
			!ex_SpriteAnimation.IsPlaying("run_to_stop") && !ex_SpriteAnimation.IsPlaying("run_backward_stop") && !ex_SpriteAnimation.IsPlaying("run_45L_stop")
			&& !ex_SpriteAnimation.IsPlaying("walk_forward_to_stop") && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && was_walking == false && R45_to_stop == false)
			{
				// Going idle needs z and y velocity to be exactly 0, no stop clip playing and no
				// walk pending; x velocity is not checked.
				is_playing = false;
				playing_slowdown = false;
				ex_SpriteAnimation.Play("stopped");
				top_speed_reached = false;
				was_walking = false;		
				stopped = true;
			}
						
			// Walking ends with walk_forward_to_stop. Clearing was_walking lets the idle branch
			// above take over on a later frame, once that clip has ended.
			if(controller.velocity.z == 0)
			if(controller.velocity.y == 0)
			if(is_playing && was_walking == true && !ex_SpriteAnimation.IsPlaying("walk_forward_to_stop"))
			{
			ex_SpriteAnimation.Play("walk_forward_to_stop");
			was_walking = false;
			}
		} 
		
		// gun_turned_off makes each switch happen once per pause rather than every frame, and this
		// runs whichever branch was taken above.
		if ((Stuff.paused)&&(!gun_turned_off)) {
			enemygun.enabled=false;
			gun_turned_off=true;
		}
		if ((!Stuff.paused)&&(gun_turned_off)) {
			gun_turned_off=false;
			EnableGun();
		}
	}

	/// <summary>
	/// Compares |z|/|x| to 1.7. z -8 with x 4 gives 2 and picks the forward or backward clips; z -3
	/// with x 6 gives 0.5 and picks the sideways clips. With x at 0 the ratio is infinite or NaN,
	/// and either one sends control into the first branch.
	/// </summary>
	public virtual void Run()
	{
		// Check and play the correct moving animations		
		if(!((Mathf.Abs(controller.velocity.z)/Mathf.Abs(controller.velocity.x)) <= 1.7f))
		{
			// Backward transitions
			if(controller.velocity.z > 0 && !ex_SpriteAnimation.IsPlaying("run_L_to_back") &&  !ex_SpriteAnimation.IsPlaying("run_R_to_back") && !ex_SpriteAnimation.IsPlaying("run_45L") && !ex_SpriteAnimation.IsPlaying("run_45R") && !ex_SpriteAnimation.IsPlaying("run_backward") && !playing_slowdown)
			{
			// Positive z maps to backward clips and negative z to forward clips. run_backward is
			// not started over a diagonal, a turn clip or a slowdown; a running diagonal gets a
			// turn clip below instead.
			ex_SpriteAnimation.Play("run_backward");
			is_playing = true;		
			was_walking = false;
			stopped = false;
			}
			
			if(controller.velocity.z > 0 && ex_SpriteAnimation.IsPlaying("run_45L"))
			{
			ex_SpriteAnimation.Play("run_L_to_back");
			is_playing = true;
			stopped = false;
			}
			
			if(controller.velocity.z > 0 && ex_SpriteAnimation.IsPlaying("run_45R"))
			{
			ex_SpriteAnimation.Play("run_R_to_back");
			is_playing = true;
			stopped = false;
			}
			
			// Forward transitions
			if(controller.velocity.z < 0 && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") && !ex_SpriteAnimation.IsPlaying("run_45R") && !ex_SpriteAnimation.IsPlaying("run_forward") && !playing_slowdown)
			{
			ex_SpriteAnimation.Play("run_forward");
			is_playing = true;
			was_walking = false;
			stopped = false;
			}
			
			if(controller.velocity.z < 0 && ex_SpriteAnimation.IsPlaying("run_45R"))
			{
			ex_SpriteAnimation.Play("run_45R_to_forward");
			is_playing = true;
			stopped = false;
			}
		}
		
		else if(!((Mathf.Abs(controller.velocity.z)/Mathf.Abs(controller.velocity.x)) > 1.7f))
		{
			// Sideways transitions
			if(controller.velocity.x > 0 && ex_SpriteAnimation.IsPlaying("run_forward"))
			{
			// Only reached when the ratio is at most 1.7. Positive x maps to right-hand clips and
			// negative x to left-hand ones.
			ex_SpriteAnimation.Play("run_forward_to_R");
			is_playing = true;
			stopped = false;
			}
			
			if(controller.velocity.x < 0 && ex_SpriteAnimation.IsPlaying("run_forward"))
			{
			ex_SpriteAnimation.Play("run_forward_to_L");
			is_playing = true;
			stopped = false;
			}
			
			if(controller.velocity.x < 0 && ex_SpriteAnimation.IsPlaying("run_backward"))
			{
			ex_SpriteAnimation.Play("run_back_to_L");
			is_playing = true;
			stopped = false;
			}
			
			// Starting a diagonal sets top_speed_reached, so the stop checks in Update can end the
			// diagonal once speed drops.
			if(controller.velocity.x > 0 && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") && !ex_SpriteAnimation.IsPlaying("run_forward") && !ex_SpriteAnimation.IsPlaying("run_45R") && !playing_slowdown)
			{
			ex_SpriteAnimation.Play("run_45R");
			top_speed_reached = true;
			is_playing = true;
			was_walking = false;
			stopped = false;
			}
			
			if(controller.velocity.x < 0 && !ex_SpriteAnimation.IsPlaying("run_forward_to_L") && !ex_SpriteAnimation.IsPlaying("run_back_to_L") && !ex_SpriteAnimation.IsPlaying("run_forward") && !ex_SpriteAnimation.IsPlaying("run_45L") && !playing_slowdown)
			{
			ex_SpriteAnimation.Play("run_45L");
			top_speed_reached = true;
			is_playing = true;
			was_walking = false;
			stopped = false;
			}
		}
	}
	
	/// <summary>
	/// The brain's flag picks either the headshot or the die clip; both play the die voice.
	/// </summary>
	public virtual void PlayDead() {
		if(brain_script.headshot == true)
		{	
		ex_SpriteAnimation.Play("headshot");
		voice.PlayVoice("die");		
		}
		else
		{
		ex_SpriteAnimation.Play("die");
		voice.PlayVoice("die");
		}
	}
	
	public virtual void EnableGun()
	{
	enemygun.enabled = true;
	}
}
