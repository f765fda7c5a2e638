/*
 * Works like the shell gun, with the same cooldown and whole-second gating, but lobs grenades. The
 * launch force scales with the squared distance to the target and gets an upward push and a spin.
 * Distance is refreshed every frame before the ready check, so the target must exist even while
 * the gun idles.
 */
using UnityEngine;

[System.Serializable]
public class tank_fire_grenade : MonoBehaviour {

	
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
	
	public float distance;
	
	//=====================================
	//=====================================
	public virtual void Start () {
		this.audio.clip = gunshot;
		ready_to_fire = false;
		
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
		
		
		//find distance from target
		distance = (transform.position - target.transform.position).sqrMagnitude;
	
	
   		
   		if(ready_to_fire){
			Quaternion rotation = Quaternion.LookRotation (target.transform.position - transform.position, Vector3.up);
		    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		
			int chrono = (int)Time.time;
			float rest = chrono % cadence;
			
			// As in the shell gun, with cadence 4 the second from 8 to 9 skips Shoot and its
			// cooldown decrement.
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
			
			adjusted_vector = this.transform.forward + new Vector3((1-2*Random.value)*actualSpread,(1-2*Random.value)*actualSpread, 0);	
			
			// Below height 7 the force is sqrMagnitude / 2.2 with 1000 added upward, otherwise /
			// 1.8 with 500 upward. Example: a target 30 units away gives 900, so about 409 times
			// the aim vector plus (0, 1000, 0) when low.
			if(transform.position.y < 7 )bullet.rigidbody.AddForce(adjusted_vector * (distance/2.2f) + new Vector3(0,1000,0));
				else bullet.rigidbody.AddForce(adjusted_vector * (distance/1.8f) + new Vector3(0,500,0));
			
			// AddTorque takes world coordinates, so the spin is about the world x axis whatever
			// the gun's facing.
			bullet.rigidbody.AddTorque( -500, 0, 0);
			
			Transform muzzlefire = (Transform)Instantiate(muzzleflash, shootfrom.position, this.transform.rotation);
			
			faireFeu = chrono;
			
			// Random.value adds up to one second, giving 5 to 6 seconds between grenades with the
			// default wait.
			time_wait_count =  actual_time_wait + Random.value;
			
		}else{
			
			time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
		
	}

	//=====================================
	//=====================================
}
