/*
 * Aims an enemy's rifle at the player and fires single spread shots on a cooldown. Update turns
 * the gun toward the target each frame and starts TurretShoot coroutines. Each coroutine waits,
 * then sets delay and spread from the Brain's AI mode. It fires only if the shared time_wait_count
 * has run down and the enemy, the player and the mission are all still active. Firing resets
 * time_wait_count, and coroutines that cannot fire count it down instead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_gun : MonoBehaviour 
{


	public GameObject target;
	public Transform bulletPrefab;
	public Transform muzzleflash;
			
	public Transform bullet_loaded;
	public Transform muzzle_loaded;
	
	public Transform blank;
	public bool unloaded;
	
			
	public float speed = 1000f;
	public float faireFeu;
	public float cadence = 4;
		 
	public AudioClip gunshot;

	public float time_wait = 0.8f;
	private float time_wait_count;
	private float actual_time_wait;
		
	private Brain brain;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	private bool can_fire;
	public CharacterController controller;
	
	public Transform startposition;
	public Transform muzzle_position;
	public PlayerHealth player_health;

	public virtual void Awake()
	{
		player_health =  GameObject.Find ("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;
	}
	
	public virtual void Start() 
	{
		audio.clip = gunshot;
		controller = transform.parent.GetComponent(typeof(CharacterController)) as CharacterController;
		brain = transform.parent.GetComponent(typeof(Brain)) as Brain;
		
			
		actualSpread = normalSpread;
		startposition = transform.Find("shoot_from");
		muzzle_position = transform.Find("muzzle_from");
		actual_time_wait = time_wait;
		
		if(target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
		
		// A random start value delays each enemy's first shot by 0 to 1 s.
		time_wait_count = Random.value;
		
		bullet_loaded = bulletPrefab;
		muzzle_loaded = muzzleflash;
		
		
	}

	public virtual void Update()
	{
		

	    	if(brain.current_mode == aiStates.Blitzing)
	    	{
	    		if(controller.velocity.z == 0 && controller.velocity.x == 0)
	    		{
	    			can_fire = true;
				}
				else
				{
					can_fire = false;
				}
		
	    	}
	    	
	    	
	    	
		transform.LookAt(target.transform);
			
		int chrono = (int) Time.time;
			
		// With cadence 4, whole seconds 1, 2 and 3 leave a nonzero remainder and start a coroutine
		// on every frame; seconds 4, 8 and so on start none.
		float rest = chrono%cadence;
			
			if(rest != 0)
			{
				StartCoroutine("TurretShoot", chrono);
		    }

	}
	

    
    
     	public virtual IEnumerator TurretShoot(object chrono)
	{	
		
		 	   	
	    	if(brain.current_mode == aiStates.Blitzing)
	    	{
	    		if(controller.velocity.z == 0 && controller.velocity.x == 0)
	    		{
					yield return new WaitForSeconds(0.2f);
					// A Blitzing enemy that stands still fires faster and wider: with time_wait
					// 0.8 the delay becomes 0.6 s, and spread 0.05 becomes 0.1.
					actual_time_wait = time_wait * 0.75f;
					actualSpread = normalSpread * 2;
	    			can_fire = true;
				}
				else
				{
					can_fire = false;
				}
		
	    	}
	    	
	    	else if(brain.current_mode == aiStates.Attacking)
	    	{
	    		yield return new WaitForSeconds(1);
	    		actual_time_wait = time_wait;
				actualSpread = normalSpread;
	    		can_fire = true;
				
	    	}
	    	
	    	 else if(brain.current_mode == aiStates.Suppressing)
	    	{
	    		// Suppressing keeps the actual_time_wait left by whichever mode last set it.
	    		yield return new WaitForSeconds(1.6f);
				actualSpread = normalSpread;
				can_fire = true;
				
	    	}
	    	
	    	else if(brain.current_mode == aiStates.Cover)
	    	{
	    		can_fire = false;
				
	    	}
        	 else if(brain.current_mode == aiStates.Dead)
	    	{
	    		can_fire = false;
	    	}
				else
				{
					yield break;
				}
  
		
		
        if((time_wait_count <= 0) && can_fire && brain.current_mode != aiStates.Cover && !brain.is_dead && !Stuff.mission_complete && !Stuff.paused && player_health.health > 0)
        {
				audio.Play();
				
				// At a forward speed of 11 or more the sound and cooldown still apply; only the
				// bullet and the muzzle flash are skipped.
				if(controller.velocity.z < 11)
				{
					
				if(!Stuff.paused)
				{
				Transform bullet = Instantiate (bullet_loaded, startposition.position, transform.rotation) as Transform ;
				Physics.IgnoreLayerCollision (12, 14, true);
				// The x and y offsets are each drawn uniformly from the range -actualSpread to
				// actualSpread in world space, and the sum is scaled by speed without being
				// normalized.
				adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) * actualSpread, (1 -2 * Random.value) * actualSpread, 0);
				bullet.rigidbody.AddForce(adjusted_vector * speed);
			
				Transform muzzlefire = Instantiate (muzzle_loaded, muzzle_position.position, transform.rotation) as Transform;
				
				}
				}
			
				 faireFeu  = System.Convert.ToSingle(chrono);
				time_wait_count = actual_time_wait;
				 
        }
        else
		{
			if(!Stuff.paused)
			{
		    // Each coroutine that does not fire subtracts one frame's time, clamped at zero.
		    time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
			}
		    }
		
	}
	
        
	public virtual IEnumerator Reload()
	{	
		yield return new WaitForSeconds(1);
		bullet_loaded = bulletPrefab;
		muzzle_loaded = muzzleflash;
				
		audio.volume = 1;
	}

}
