/*
 * Turns an enemy toward a target and fires bullets with some spread, plus a muzzle flash and a
 * gunshot sound. Start sets up the audio clip, the spread and the cooldown, and finds the target
 * by its scene path when none is assigned. While ready_to_fire is true, Update turns the object
 * toward the target and calls Shoot. Shoot then either fires and resets time_wait_count, or counts
 * that cooldown down by the frame time.
 */
using UnityEngine;

[System.Serializable]
public class aircraft_fire : MonoBehaviour
{
	public bool ready_to_fire;
	
	public float damping;
	public GameObject target;
	
	// To assign in inspector
	public Transform bulletPrefab;
	public Transform muzzleflash;
	
	//The speed given to the bullet
	public float speed = 8000.0f;
	
	//The last Time.time we fired
	public object faireFeu;
	
	//Shooting interval between bullets
	public float cadence = 4.0f;
	
	public AudioClip gunshot;
	public float time_wait = 0.8f;
	public float time_wait_count;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	public virtual void Start()
	{
		audio.clip = gunshot;
		ready_to_fire = false;

		actualSpread = normalSpread;
			
		actual_time_wait = time_wait;
		if(target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
	}
	
	public virtual void Update()
	{
		// This is a shoot script for auto-firing aircrafts, $HOTIVP enemies, and c130 bombing
		if(ready_to_fire)
		{
		// Look at the tank 
			var lookPos = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			// Each frame this covers deltaTime times damping of the remaining angle; with damping
			// 5 and a 0.02 s frame it closes 10% of the gap.
			transform.rotation = Quaternion.Slerp(transform.rotation, lookPos, Time.deltaTime * damping);
		
			var chrono = Time.time;	
			var rest = chrono % cadence;
			
			// The remainder is nonzero on nearly every frame, so Shoot runs almost every frame and
			// time_wait_count sets the pace of shots.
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
			
			// Each offset is (1-2*Random.value)*spread, so it lies in -0.05..0.05 by default; a
			// Random.value of 0.25 gives 0.025 on world x or y.
			adjusted_vector = transform.forward + new Vector3((1-2*Random.value)*actualSpread, (1-2*Random.value)*actualSpread, 0);
			//transform.forward is the current Z axis of of the game object
			bullet.rigidbody.AddForce(adjusted_vector * speed);
			
			//Muzzle flash gestion
			Transform flash = (Transform)Instantiate(muzzleflash, transform.position, transform.rotation);
			
			faireFeu = chrono;
			
			time_wait_count = actual_time_wait;
		}
		else
		{
			// The countdown only moves on frames where Shoot is called, so it holds while
			// ready_to_fire is false, and it is clamped at 0.
			time_wait_count = Mathf.Max(0, time_wait_count-Time.deltaTime);
		}
	}
}
