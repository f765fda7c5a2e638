/*
 * Turns an enemy toward a target and lobs spinning projectiles at it, with a launch force that
 * grows with distance. Update records the squared distance to the target on every frame. While
 * ready_to_fire is true it turns toward the target and calls Shoot. Shoot fires when the cooldown
 * has run out and then sets a new cooldown with a random extra amount.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_fire_grenade : MonoBehaviour
{
	public bool ready_to_fire;
	
	public float damping = 5;
	public GameObject target;
	
	// To assign in inspector
	public Transform bulletPrefab;
	public Transform muzzleflash;
	
	//The last Time.time we fired
	public object faireFeu;
	
	//Shooting interval between bullets
	public float cadence = 4.0f;
	
	public AudioClip gunshot;
	public float time_wait = 5;
	/// <summary>
	/// This starts above zero and only counts down while firing is enabled, so the first throw
	/// comes about 4 s after ready_to_fire turns on.
	/// </summary>
	public float time_wait_count = 4;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	public float distance;
	
	public virtual void Start()
	{
		audio.clip = gunshot;
		ready_to_fire = false;

		actualSpread = normalSpread;
			
		actual_time_wait = time_wait;
		if(target == null)
			target = GameObject.Find("Barrier_System/tank_target");
	}
	
	public virtual void Update()
	{
		// This is the squared distance, not the distance: a target 20 units away gives 400.
		distance = (transform.position - target.transform.position).sqrMagnitude;
		
		// This is a shoot script for auto-firing aircrafts, $HOTIVP enemies, and c130 bombing
		if(ready_to_fire)
		{
		// Look at the tank 
			var lookPos = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookPos, Time.deltaTime * damping);
		
			var chrono = Time.time;	
			var rest = chrono % cadence;
			
			if(rest != 0) Shoot(chrono);
		}
	}
	
	public virtual void Shoot(object chrono)
	{
		if(!(time_wait_count>0) && !Stuff.mission_complete)
		{
			audio.Play();
	
			//bullet gestion
			Transform bullet = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			
			//Make aircrafts ignore aircrafts
			Physics.IgnoreLayerCollision (12, 14, true);
			
			// The force along this aim is distance*1.5 plus a fixed upward 200, so a squared
			// distance of 400 gives a force scale of 600.
			adjusted_vector = transform.forward + new Vector3((1-2*Random.value)*actualSpread, (1-2*Random.value)*actualSpread, 0);
			
			//transform.forward is the current Z axis of of the game object
			bullet.rigidbody.AddForce(adjusted_vector * (distance*1.5f) + new Vector3(0,200,0));
			bullet.rigidbody.AddTorque(-500, 0, 0);
			
			//Muzzle flash gestion
			Transform flash = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
			
			faireFeu = chrono;
			
			// Random.value adds 0 to 1 s, so with the default time_wait throws come 5 to 6 s
			// apart.
			time_wait_count = actual_time_wait + Random.value;
		}
		else
		{
			time_wait_count = Mathf.Max(0, time_wait_count-Time.deltaTime);
		}
	}
}
