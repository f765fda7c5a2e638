/*
 * Aims a tank gun at a target and fires projectiles on a cooldown while ready_to_fire is set, with
 * Update gating each Shoot call by whole seconds of game time. The target defaults to a fixed
 * scene object when none is assigned. Shoot either fires, spawning a jittered projectile, a muzzle
 * flash and a sound, or counts the cooldown down.
 */
using UnityEngine;

[System.Serializable]
public class tank_fire : MonoBehaviour {

	
	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public Transform shootfrom;
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public float speed = 6000;
	public object faireFeu;
	public float cadence = 4;
	public AudioClip gunshot;
	public float time_wait = 5;
	public float time_wait_count =4;
	private float actual_time_wait;

	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	
	//=====================================
	//=====================================
	public virtual void Start () {
		this.audio.clip = gunshot;
		// Nothing in this class sets ready_to_fire to true, so the gun idles until that happens
		// from outside.
		ready_to_fire = false;
		
		// Requires a child named shoot_from, where projectiles and flashes spawn.
		shootfrom = this.transform.Find("shoot_from");

		actualSpread = normalSpread;
		actual_time_wait =  time_wait;

		//=====
		//=Optional targeting=
		//=====
		if(target == null)target = GameObject.Find("Barrier_System/tank_target");
		
		
	}

	//=====================================
	//=====================================
	public virtual void Update () {
   		
   		if(ready_to_fire){
			Quaternion rotation = Quaternion.LookRotation (target.transform.position - transform.position, Vector3.up);
		    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		
			int chrono = (int)Time.time;
			// A whole second that is a multiple of cadence skips Shoot, including its cooldown
			// decrement. With cadence 4, Time.time 8.3 gives 0 and no call, while 9.5 gives 1 and
			// a call.
			float rest = chrono % cadence;
			
			if(rest != 0) Shoot(chrono);
		
		
	  	}
		
				
	}

	//=====================================
	//=====================================

	public virtual void Shoot(object chrono){
	
	
			if(time_wait_count <=0 &&  !Stuff.mission_complete){
				
			this.audio.Play();
			Transform bullet = (Transform)Instantiate(bulletPrefab, shootfrom.position, this.transform.rotation);
			
			//=====IGNORE COLLISION OF EC and BC=====
			Physics.IgnoreLayerCollision(12,14, true);
			
			// Spread adds up to plus or minus 0.05 on world x and y to the forward vector before
			// scaling by speed.
			adjusted_vector = this.transform.forward + new Vector3((1-2*Random.value)*actualSpread,(1-2*Random.value)*actualSpread, 0);	
			bullet.rigidbody.AddForce(adjusted_vector * speed);
			
			Transform muzzlefire = (Transform)Instantiate(muzzleflash, shootfrom.position, this.transform.rotation);
			
			faireFeu = chrono;
			
			// Random.value adds up to one second, so with the default wait the next shot comes
			// after 5 to 6 seconds of counted time.
			time_wait_count =  actual_time_wait + Random.value;
			
		}else{
			
			time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
		
	}

	//=====================================
	//=====================================
}
