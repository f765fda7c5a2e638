/*
 * Handles an enemy tank shell that removes itself after lifespan seconds unless it hits something
 * first. On collision it branches on the hit object's tag: the player takes damage, a hit sound
 * and a camera shake; a barrier takes damage with an explosion and a shake; anything else just
 * explodes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_tankshell : MonoBehaviour
{
	public float lifespan;
	public float damage;
	
	public Transform explosivePrefab;
	
	public GameObject cam_anim;	
	
	public AudioClip playerhit_sound;
	public GameObject child;


	public enemy_bullet_tankshell()
	{
		lifespan = 0.6f;
		damage = 5;
	}

	public virtual IEnumerator Start()
	{
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
		yield return new WaitForSeconds(lifespan);	
		Destroy(gameObject);	
	}


	public virtual void OnCollisionEnter(Collision collisionInfo)
	{	
		if(collisionInfo.transform.tag == "Player")
		{
		
			object[] damageInfo = {damage, false};
			collisionInfo.transform.SendMessageUpwards ("ApplyDamage", damageInfo, SendMessageOptions.DontRequireReceiver );
			
			collider.enabled = false;
			renderer.enabled = false;
			Destroy(child);
			// The shell is hidden at once but removed only after 2 s, which leaves time for the
			// hit sound to play. Stopping the lifespan wait in Start keeps it from going sooner.
			StopAllCoroutines();
			Destroy(gameObject,2);

			audio.clip = playerhit_sound;
			audio.pitch = 1;
			audio.Play();	
			cam_anim.animation.Play("camshake_tankshell");
		
		}
		
		if(collisionInfo.transform.tag == "Barrier")
		{	

			collisionInfo.transform.SendMessage ("ApplyBarrierDamage", damage);
			Destroy (gameObject);
			// Destroy takes effect at the end of the frame, so transform.position is still valid
			// for placing the explosion.
			Instantiate (explosivePrefab, transform.position, Quaternion.identity);	
			cam_anim.animation.Play("camshake_tankshell");
		}
		
		
		if(collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier")
		{
			Destroy (gameObject);
			Instantiate (explosivePrefab, transform.position, Quaternion.identity);	
		}


	}

}
