/*
 * Darkens the emission of an enemy's gun_aim child when an object whose name starts with badguy
 * enters this trigger, and lightens it again on exit.
 */
using UnityEngine;

[System.Serializable]
public class trigger_shadow_script : MonoBehaviour {

	//=================================
	//=================================
	public virtual void OnTriggerEnter(Collider enemy_gameobject){
	
		if(enemy_gameobject.gameObject.name.StartsWith("badguy", System.StringComparison.Ordinal)){
			// renderer.material gives this renderer its own material copy, so only the entering
			// enemy changes; the gun_aim child must exist under the collider's object.
			enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color(0.12f, 0.12f, 0.12f, 1.0f));//darkgrey 
		}
	
	}
	
	//=================================
	//=================================
	public virtual void OnTriggerExit(Collider enemy_gameobject){
	
		if(enemy_gameobject.gameObject.name.StartsWith("badguy", System.StringComparison.Ordinal)){
			enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission",new Color(0.32f, 0.32f, 0.32f, 1.0f)); //lightgrey 
		}
	}
	
	//=================================
	//=================================
}
