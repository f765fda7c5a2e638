/*
 * Turns the object smoothly toward a player target found by scene path and runs a shooting rhythm
 * through two public flags. Each countdown expiry alternates between two steps: raising shoot_1
 * and then shoot_2 a tenth of a second later, or lowering both. Child guns reading the flags
 * therefore fire as a staggered pair.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tank_B_aim : MonoBehaviour {

	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public object time_to_shoot;
	public float time_to_shoot_count;
	public bool shoot_1;
	public bool shoot_2;
	
	//=============================================	
	//=============================================	
	public virtual void Start () {
		ready_to_fire = false;
		target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
	
	}

	//=============================================	
	//=============================================	
	public virtual void Update () {
	
		Quaternion rotation = Quaternion.LookRotation (target.transform.position - transform.position, Vector3.up);
		// Slerp by deltaTime times damping eases toward the target; with damping 5 at 60 frames
		// per second, each frame closes about 8 percent of the remaining angle.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);

		
		if(time_to_shoot_count <=0){

			if(!shoot_1){
                 
				StartCoroutine(ShootGuns());
				// The integer overload of Random.Range excludes its maximum, so the flags stay up
				// for 1 or 2 seconds, and on the other branch down for 2 to 5 seconds.
				time_to_shoot_count = Random.Range(1,3);
			}else{
				shoot_1 = false;
				shoot_2 = false;
				time_to_shoot_count = Random.Range(2,6);
			}
		}else{
			time_to_shoot_count = Mathf.Max(0, time_to_shoot_count - Time.deltaTime);
		}
	
	}

	//=============================================	
	//=============================================	
	
	public virtual IEnumerator ShootGuns(){

		// StartCoroutine runs this body up to the first yield at once, so shoot_1 is already true
		// when Update next tests it.
		shoot_1 = true;
		
		yield return new WaitForSeconds(0.1f);
		
		shoot_2 = true;
	}
	
	
	//=============================================	
	//=============================================
	//=============================================	
	//=============================================
	//=============================================	
	//=============================================
	//=============================================	
	//=============================================

}
