/*
 * Fires one gun of a tank at the player target, only while the parent's tank_B_aim has
 * ready_to_fire set and raises this gun's flag. The gun reads shoot_2 when second_gun is set and
 * shoot_1 otherwise. A per-gun cooldown spaces its shots, and each shot spawns a projectile pushed
 * along a jittered forward direction, plus a muzzle flash and a sound.
 */
using UnityEngine;

[System.Serializable]
public class tank_B_fire : MonoBehaviour {

	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public float speed = 8000;
	public object faireFeu;
	public float cadence = 4;
	public AudioClip gunshot;
	public float time_wait = 5;
	public float time_wait_count;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	public Transform bullet;
	public Transform muzzlefire;
	
	
	
	public tank_B_aim tank_aim;
					
	public bool stagger;
	public bool second_gun;
	public bool shoot;


	//=========================================================
	//=========================================================
	public virtual void Start () {
		
		this.audio.clip = gunshot;
		ready_to_fire = false;
		

		actualSpread = normalSpread;
		actual_time_wait =  time_wait;

		target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");		
		// Precondition: the parent object carries tank_B_aim, which Update reads every frame.
		tank_aim = this.transform.parent.GetComponent(typeof(tank_B_aim)) as tank_B_aim;

		// The first shot waits 3 to 4 seconds, and this countdown only runs while the parent's
		// ready_to_fire is set.
		time_wait_count = 3 + Random.value;
	    	

	}

	//=========================================================	
	//=========================================================
	public virtual void Update () {

		if(tank_aim.ready_to_fire){
			
		Quaternion rotation = Quaternion.LookRotation (target.transform.position - this.transform.position, Vector3.up);
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * damping);
		
		if(second_gun) shoot = tank_aim.shoot_2;
		else if(!second_gun) shoot = tank_aim.shoot_1;
		
		// With the default 5-second wait and a flag window of 1 to 2 seconds, a gun fires at most
		// once per window; the countdown keeps running whether or not the flag is up.
		if(time_wait_count <=0 && shoot && !Stuff.mission_complete){
	
			this.audio.Play();
			
			bullet = (Transform)Instantiate(bulletPrefab, this.transform.position, this.transform.rotation);
			
			// This turns off collisions between layers 12 and 14 for the whole physics scene, not
			// just this projectile.
			Physics.IgnoreLayerCollision(12,14, true);
				
			// Each of x and y gets an offset within plus or minus spread: Random.value 0.75 gives
			// 1 - 1.5 = -0.5, and times 0.05 that is -0.025. The offset uses world axes, and the
			// sum is not renormalised before scaling by speed.
			adjusted_vector = this.transform.forward + new Vector3((1-2*Random.value)*actualSpread,(1-2*Random.value)*actualSpread, 0);	
			bullet.rigidbody.AddForce(adjusted_vector * speed);

			
			muzzlefire = (Transform)Instantiate(muzzleflash, this.transform.position, this.transform.rotation);
			
			time_wait_count =  actual_time_wait;
		}else{
			
			time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
			

		}
		

	}
	}
	//=========================================================
	//=========================================================
}
