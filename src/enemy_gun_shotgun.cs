/*
 * Fires shotgun blasts for a Brain-driven enemy on the same schedule as the rifle. Update aims and
 * starts TurretShoot coroutines, which set delay and spread by AI mode. A coroutine fires when the
 * shared cooldown has run out and the enemy, the player and the mission are all active. Each blast
 * spawns projectileCount pellets with independent random spread, but only one muzzle flash and one
 * sound. After 1 s, Reload puts the original bullet and muzzle prefabs back into the loaded slots.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_gun_shotgun : MonoBehaviour 
{


	public GameObject target;
	public Transform bulletPrefab;
	public Transform muzzleflash;
			
	public Transform bullet_loaded;
	public Transform muzzle_loaded;
	
	public Transform blank;
	public bool unloaded;
	
		
	/// <summary>
	/// Sets the number of pellets per blast; at zero the sound and flash still play and the
	/// cooldown still resets.
	/// </summary>
	public int projectileCount = 5;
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
		
		// An initial cooldown of 0 to 1 s delays each enemy's first blast by a random amount.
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
			
		// Only whole seconds that are multiples of cadence give a zero remainder and skip starting
		// a coroutine; every other frame starts one.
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
					yield return new  WaitForSeconds(0.2f);
					actual_time_wait = time_wait * 0.75f;
					// A Blitzing enemy that stands still gets a 0.6 s delay instead of 0.8 s and a
					// spread of 0.1 instead of 0.05, which widens the pellet cone.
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
	    		yield return new  WaitForSeconds(1.6f);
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
					// Modes other than the five listed end the coroutine without firing or
					// counting down.
					yield break;
				}
  
		
		
        if((time_wait_count <= 0) && can_fire && brain.current_mode != aiStates.Cover && !brain.is_dead && !Stuff.mission_complete && !Stuff.paused && player_health.health > 0)
        {
				audio.Play();
				
				if(controller.velocity.z < 11)
				{
					if(!Stuff.paused)
				{
				for(int i = 0; i < projectileCount; i++)
				{
				Transform bullet = Instantiate (bullet_loaded, startposition.position, transform.rotation) as Transform ;
				// Turns off collisions within layer 12 and between layers 12 and 14 for the whole
				// physics scene; calling this again for each pellet sets the same flags.
				Physics.IgnoreLayerCollision (12, 12, true);
				Physics.IgnoreLayerCollision (12, 14, true);
				// Each pellet draws its own x and y offsets, so with spread 0.1 the pellets
				// scatter up to 0.1 either way around the aim.
				adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) * actualSpread, (1 -2 * Random.value) * actualSpread, 0);
				bullet.rigidbody.AddForce(adjusted_vector * speed);
			
				}
			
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
