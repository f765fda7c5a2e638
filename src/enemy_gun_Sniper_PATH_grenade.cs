/*
 * Lobs grenades at the player from an enemy driven by sniper_control. It uses the same stillness,
 * crouch and cooldown checks as the path sniper rifle. Update also stores the squared distance to
 * the target, and TurretShoot scales the throw force by that distance and adds a fixed upward push
 * and spin.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_gun_Sniper_PATH_grenade : MonoBehaviour 
{
       
	public GameObject target;
		
	public Transform bulletPrefab;
	public Transform muzzleflash;
		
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
	
	public float distance;

	public virtual void Start() 
	{
		audio.clip = gunshot;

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
		
		// sqrMagnitude skips the square root but grows with the square of range: 10 m gives 100,
		// and 20 m gives 400.
		distance = (transform.position - target.transform.position).sqrMagnitude;
		
		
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
	    // A throw needs the cooldown spent, the Rigidbody still in x and z, the brain alive and
	    // the mission not complete.
	    if((time_wait_count <= 0) && can_fire && !brain.is_dead && !Stuff.mission_complete)
        {
				audio.Play();
				
				if(controller.velocity.z == 0)
				{
				Transform bullet = Instantiate (bulletPrefab, transform.position, transform.rotation) as Transform ;
				Physics.IgnoreLayerCollision (12, 14, true);
				adjusted_vector = transform.forward + new Vector3((1 - 2 * Random.value) * actualSpread, (1 -2 * Random.value) * actualSpread, 0);
				// The force is the aim direction times distance/1.1, plus 300 upward. At 20 m that
				// is about 364 along the aim, so far throws get much harder pushes.
				bullet.rigidbody.AddForce(adjusted_vector * distance/1.1f + new Vector3(0, 300, 0));
					// A torque of -300 about the x axis sets the grenade spinning as it flies.
					bullet.rigidbody.AddTorque(-300, 0, 0);
			
				Transform muzzlefire = Instantiate (muzzleflash, transform.position, transform.rotation) as Transform;
				}
			
			 faireFeu  = chrono;
				// Integer Random.Range adds either 0 or 1 s to the base delay.
				time_wait_count = actual_time_wait + Random.Range(0,2);
				 
        }
        else
		{
		    time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
		
}

}
