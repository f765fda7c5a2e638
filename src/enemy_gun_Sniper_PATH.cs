/*
 * Runs the sniper rifle for an enemy driven by sniper_control and a Rigidbody, both found in
 * Start. Update sets the crouch offset and spread, checks that the enemy is still, aims, and
 * starts TurretShoot coroutines. Each coroutine waits 2 s and fires if the public time_wait_count
 * has run out. It consults no AI mode or pause state, only is_dead and mission completion.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_gun_Sniper_PATH : MonoBehaviour 
{
       
	public GameObject target;
		
	public Transform bulletPrefab;
	public Transform muzzleflash;
		
	public float speed = 1000f;
	public object faireFeu;
	public float cadence = 4;
		 
	public AudioClip gunshot;

	public float time_wait = 0.8f;
	public float time_wait_count;
	private float actual_time_wait;
		
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	private bool can_fire;
	
	
	public sniper_control brain;
	public Rigidbody controller;
	public anim_player_Sniper_PATH anim;

	public virtual void Start() 
	{
		audio.clip = gunshot;

		// transform.root is the top of the hierarchy, so the Rigidbody and sniper_control must sit
		// there, while the animator must be on the direct parent.
		controller = transform.root.GetComponent(typeof(Rigidbody)) as Rigidbody;
		brain = transform.root.GetComponent(typeof(sniper_control)) as sniper_control;
		anim = transform.parent.GetComponent(typeof(anim_player_Sniper_PATH)) as anim_player_Sniper_PATH;
			
		actualSpread = normalSpread;
		
		actual_time_wait = time_wait;
		
		if(target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");

	}

	public virtual void Update()
	{
		
				
		
			if(anim.is_crouching)
		{
			transform.localPosition = new Vector3( 0.207f, -0.429f, 0);
			actualSpread = normalSpread * 0.5f;
		}
		
		else if(!anim.is_crouching)
		{
			transform.localPosition = new Vector3( 0.128f, 0.14f, 0);
			actualSpread = normalSpread;
		}
		
		
			    // Stillness is judged on the Rigidbody's x and z velocity only; vertical motion is
			    // ignored.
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
		// Every started coroutine waits 2 s before its check, so a shot lags its trigger by at
		// least that much.
		yield return new WaitForSeconds(2);
	    if((time_wait_count <= 0) && can_fire && !brain.is_dead && !Stuff.mission_complete)
        {
				audio.Play();
				
				if(controller.velocity.z == 0)
				{
				Transform bullet = Instantiate (bulletPrefab, transform.position, transform.rotation) as Transform ;
				Physics.IgnoreLayerCollision (12, 14, true);
				adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) * actualSpread, (1 -2 * Random.value) * actualSpread, 0);
				bullet.rigidbody.AddForce(adjusted_vector * speed);
			
				Transform muzzlefire = Instantiate (muzzleflash, transform.position, transform.rotation) as Transform;
				}
			
			 faireFeu  = chrono;
				// Random.Range with int arguments returns 0 or 1, so with time_wait 0.8 the
				// cooldown is 0.8 or 1.8 s.
				time_wait_count = actual_time_wait + Random.Range(0,2);
				 
        }
        else
		{
		    time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
		
}

}
