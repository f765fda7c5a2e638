/*
 * Drives a sniper's rifle. Each frame it aims at the player, moves the gun and narrows spread when
 * the animation reports crouching, and allows firing only while the CharacterController is still.
 * Update starts TurretShoot coroutines that wait 2 s, adjust timing by the Brain_Sniper mode, and
 * fire a spread shot once the shared cooldown is spent. Brain, controller and anim are not looked
 * up here, so they must be assigned in the inspector.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_gun_Sniper : MonoBehaviour 
{
       
	public GameObject target;
		
	public Transform bulletPrefab;
	public Transform muzzleflash;
		
	public float speed = 1000f;
	public object faireFeu;
	public float cadence = 4;
		 
	public AudioClip gunshot;

	public float time_wait = 0.8f;
	private float time_wait_count;
	private float actual_time_wait;
		
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	private bool can_fire;
	
	
	public Brain_Sniper brain;
	public CharacterController controller;
	public anim_player_Sniper anim;

	public virtual void Start() 
	{
		audio.clip = gunshot;
		
		
		actualSpread = normalSpread;
		
		// The base delay is time_wait plus 0 to 1.5 s, so 0.8 becomes anything from 0.8 to 2.3 s.
		actual_time_wait = time_wait + Random.Range(0,1.5f);
		
		if(target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");

	}

	public virtual void Update()
	{
		
				
		
			if(anim.is_crouching)
		{
			transform.localPosition = new Vector3( 0.207f, -0.429f, 0);
			// Crouched shots use half the spread, so 0.05 becomes 0.025.
			actualSpread = normalSpread * 0.5f;
		}
		
		else if(!anim.is_crouching)
		{
			transform.localPosition = new Vector3( 0.128f, 0.14f, 0);
			actualSpread = normalSpread;
		}
		
		
			    if(controller.velocity.z == 0 && controller.velocity.x == 0)
	    		{
	    			can_fire = true;
				}
				else
				{
					can_fire = false;
				}
		
	    	
	    	
	    	
		transform.LookAt(target.transform);
			
		int chrono = (int) Time.time;
			
		float rest = chrono%cadence;
			
			if(rest != 0)
			{
			   StartCoroutine("TurretShoot", chrono);
		    }
	}
	
public virtual IEnumerator TurretShoot(object chrono)
	{	
		yield return new WaitForSeconds(2);
	    	
	    	 // The mode is read once, after the 2 s wait. The fire check below reads current_mode
	    	 // again, after any further wait.
	    	 aiStates_Sniper mode = brain.current_mode;
	    	 
	    	if(mode == aiStates_Sniper.Blitzing)
	    	{
	    		if(controller.velocity.z == 0 && controller.velocity.x == 0)
	    		{
					yield return new WaitForSeconds(1);
					   actual_time_wait = time_wait + Random.Range(0,1.5f);
						actualSpread = normalSpread;
				
						
	    			can_fire = true;
				}
				else
				{
					can_fire = false;
				}
		
	    	}
	    	
	    	else if(mode == aiStates_Sniper.Attacking)
	    	{
	    		
	    			if(controller.velocity.z == 0 && controller.velocity.x == 0)
	    		{
	    			yield return new WaitForSeconds(1);
	    			    
					   actual_time_wait = time_wait + Random.Range(0,1.5f);
						actualSpread = normalSpread;
				
						
					
	    			can_fire = true;
				}
				else
				{
					can_fire = false;
				}
				
	    	}
	    	
	    	 else if(mode == aiStates_Sniper.Suppressing)
	    	{
	    		yield return new WaitForSeconds(1.6f);
				actualSpread = normalSpread;
				
				can_fire = true;
				
	    	}
	    	
	    	else if(mode == aiStates_Sniper.Cover)
	    	{
	    		can_fire = false;
				
	    	}
        	 else if(mode == aiStates_Sniper.Dead)
	    	{
	    		can_fire = false;
	    	}
				else
				{
					yield break;
				}
		
		
		
        if((time_wait_count <= 0) && can_fire && brain.current_mode != aiStates_Sniper.Cover && !brain.is_dead && !Stuff.mission_complete && !Stuff.paused)
        {
				audio.Play();
				
				// Bullets spawn only at zero forward speed; otherwise the shot sound still plays
				// and the cooldown still resets.
				if(controller.velocity.z == 0)
				{
				Transform bullet = Instantiate (bulletPrefab, transform.position, transform.rotation) as Transform ;
				Physics.IgnoreLayerCollision (12, 14, true);
				adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) * actualSpread, (1 -2 * Random.value) * actualSpread, 0);
				bullet.rigidbody.AddForce(adjusted_vector * speed);
			
				Transform muzzlefire = Instantiate (muzzleflash, transform.position, transform.rotation) as Transform;
				}
			
			 // Stores the whole-second time, boxed as an object.
			 faireFeu  = chrono;
				// A second random term is added to actual_time_wait: with time_wait 0.8, the
				// cooldown spans 0.8 to 3.8 s.
				time_wait_count = actual_time_wait  + Random.Range(0,1.5f);
				 
        }
        else
		{
		    // Each coroutine that does not fire wears the cooldown down by one frame's time.
		    time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
		
}

}
