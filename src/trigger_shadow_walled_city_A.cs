/*
 * On each trigger entry by a badguy-named object, alternates the emission colour of its gun_aim
 * child. It chooses the colour from the rk field of the enemy's in_shadow component and flips that
 * field.
 */
using UnityEngine;

[System.Serializable]
public class trigger_shadow_walled_city_A : MonoBehaviour {

	//=================================
	//=================================
	public virtual void OnTriggerEnter(Collider enemy_gameobject){
	
		if(enemy_gameobject.gameObject.name.StartsWith("badguy", System.StringComparison.Ordinal)){
		
			in_shadow flip_flop_color = null;
			// Every badguy collider must carry in_shadow; otherwise the cast yields null and
			// reading rk throws.
			flip_flop_color = enemy_gameobject.GetComponent(typeof(in_shadow)) as in_shadow;
			
			
			if(flip_flop_color.rk){
				enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color32(120, 101, 82, 255));//sand
				flip_flop_color.rk = false;
			}else{
				
			
			// Example: on an entry with rk false, the location colour is applied and rk is set
			// true; the next entry applies the Color32(120, 101, 82) colour and sets it false. The
			// desertbase location gets the lighter of the two colours.
			if(Stuff.location == "desertbase") 	enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color32(69, 75, 88, 255));
			else enemy_gameobject.transform.Find("gun_aim").renderer.material.SetColor("_Emission", new Color32(34, 41, 54, 255));
				
				
				flip_flop_color.rk = true;
			}
		
		}
	
	}
	
	//=================================
	//=================================
}
